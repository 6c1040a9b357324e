/*
 * Applies the same background choice each frame to this object's UI Image, so menus show the
 * selected background.
 */
using UnityEngine;
using UnityEngine .UI;

public class BGChangerPanel : MonoBehaviour
{

    public Sprite bg1;
    public Sprite bg2;
    public Sprite bg3;
    public Sprite bg4;
    public Sprite bg5;

    //Selected
    void Update()
    {
        // The first true flag from one to five wins; with no flag set the Image keeps whatever
        // sprite it already has.
        if (MainMenu.playerSelectedOneBG)
        {
            Image s = GetComponent<Image>();
            s.sprite = bg1;
        }
        else if (MainMenu.playerSelectedTwoBG)
        {
            Image s = GetComponent<Image>();
            s.sprite = bg2;
        }
        else if (MainMenu.playerSelectedThreeBG)
        {
            Image s = GetComponent<Image>();
            s.sprite = bg3;
        }
        else if (MainMenu.playerSelectedFourBG)
        {
            Image s = GetComponent<Image>();
            s.sprite = bg4;
        }
        else if (MainMenu.playerSelectedFiveBG)
        {
            Image s = GetComponent<Image>();
            s.sprite = bg5;
        }
    }
}
