/*
 * Keeps levelNum and xpNeed in step with xp on an object that persists across scenes. Each frame,
 * if xp has reached xpNeed, it raises the level by one (unless maxLevel is set) and sets the
 * cumulative threshold for the new level; xpNeed is written to PlayerPrefs every frame.
 */
using UnityEngine;

public class XPManager : MonoBehaviour {

	void Start ()
    {
        DontDestroyOnLoad(this.gameObject);	
	}
	
	void Update ()
    {
	    // Level 1 always needs 100 xp, reset every frame.
	    if(MainMenu.levelNum == 1)
        {
            MainMenu.xpNeed = 100;
        }
        // Only one level per frame: at level 2 with xp 700, the first frame moves to level 3 (need
        // 650), the next to level 4 (need 980), where it stops.
        if (MainMenu.xp >= MainMenu.xpNeed)
        {
            //set level here
            if(MainMenu.maxLevel == false)
            {
                MainMenu.levelNum = MainMenu.levelNum + 1;
                PlayerPrefs.SetInt("levelNum", MainMenu.levelNum);
                PlayerPrefs.Save();
            }



            if (MainMenu.levelNum == 2)
            {
                 MainMenu.xpNeed = 300;
            }
            else if (MainMenu.levelNum == 3)
            {
                 MainMenu.xpNeed = 650;
            }
            else if (MainMenu.levelNum == 4)
            {
                MainMenu.xpNeed = 980;
            }
            else if (MainMenu.levelNum == 5)
            {
                MainMenu.xpNeed = 1450;
            }
            else if (MainMenu.levelNum == 6)
            {
                MainMenu.xpNeed = 2200;
            }
            else if (MainMenu.levelNum == 7)
            {
                MainMenu.xpNeed = 3250;
            }
            else if (MainMenu.levelNum == 8)
            {
                MainMenu.xpNeed = 4500;
            }
            else if (MainMenu.levelNum == 9)
            {
                MainMenu.xpNeed = 5800;
            }
            else if (MainMenu.levelNum == 10)
            {
                MainMenu.xpNeed = 7900;
            }
            else if (MainMenu.levelNum == 11)
            {
                MainMenu.xpNeed = 10000;
            }
            else if (MainMenu.levelNum == 12)
            {
                MainMenu.xpNeed = 13500;
            }
            else if (MainMenu.levelNum == 13)
            {
                MainMenu.xpNeed = 17500;
            }
            else if (MainMenu.levelNum == 14)
            {
                MainMenu.xpNeed = 20000;
            }
            else if (MainMenu.levelNum == 15)
            {
                // Reaching level 15 pins xp and xpNeed at 20000 and saves maxLevel, so later
                // frames keep re-entering this branch without raising the level.
                MainMenu.xpNeed = 20000;
                MainMenu.xp = 20000;
                MainMenu.maxLevel = true;
                PlayerPrefs.SetInt("maxLevel", 1);
                PlayerPrefs.Save();
            }
        }

        PlayerPrefs.SetInt("xpNeed", MainMenu.xpNeed);
        PlayerPrefs.Save();
    }
}
