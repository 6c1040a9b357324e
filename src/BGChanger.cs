/*
 * Each frame, copies the background sprite picked in the main menu onto this object's
 * SpriteRenderer, reading the static selection flags on MainMenu.
 */
using UnityEngine;

public class BGChanger : MonoBehaviour {

    public Sprite bg1;
    public Sprite bg2;
    public Sprite bg3;
    public Sprite bg4;
    public Sprite bg5;

    //Selected
    void Update()
    {
        // Flags are tested in order one to five, so if several are true the lowest-numbered wins;
        // with none set the current sprite is kept.
        if(MainMenu.playerSelectedOneBG)
        {
            SpriteRenderer s = GetComponent<SpriteRenderer>();
            s.sprite = bg1;
        }
        else if (MainMenu.playerSelectedTwoBG)
        {
            SpriteRenderer s = GetComponent<SpriteRenderer>();
            s.sprite = bg2;
        }
        else if (MainMenu.playerSelectedThreeBG)
        {
            SpriteRenderer s = GetComponent<SpriteRenderer>();
            s.sprite = bg3;
        }
        else if (MainMenu.playerSelectedFourBG)
        {
            SpriteRenderer s = GetComponent<SpriteRenderer>();
            s.sprite = bg4;
        }
        else if (MainMenu.playerSelectedFiveBG)
        {
            SpriteRenderer s = GetComponent<SpriteRenderer>();
            s.sprite = bg5;
        }
    }
   
}
