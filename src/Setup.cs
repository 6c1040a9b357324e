/*
 * Startup loader: restores saved progress, purchases, selections and settings from PlayerPrefs
 * into static fields on MainMenu and other classes, then hands over to the main menu. Awake mutes
 * all audio first; Start resets every ownership flag to defaults and then raises any that
 * PlayerPrefs marks as owned. Because the targets are static, the values survive the switch to the
 * MainMenu scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Setup : MonoBehaviour {

    public Camera cam;

    void Start()
    {
        // LoadScene does not finish until the next frame, so the rest of Start still runs and
        // fills the static state before the menu appears.
        SceneManager.LoadScene("MainMenu");
        //Player preferences settings 
        //Characters
        MainMenu.playerOwnedOne = true;
        // Defaults: only the first item of each category is owned; saved purchases below can only
        // add ownership, never remove it.
        MainMenu.playerOwnedTwo = false;
        MainMenu.playerOwnedThree = false;
        MainMenu.playerOwnedFour = false;
        MainMenu.playerOwnedFive = false;
        //ammo
        MainMenu.playerOwnedOneAmmo = true;
        MainMenu.playerOwnedTwoAmmo = false;
        MainMenu.playerOwnedThreeAmmo = false;
        //bg
        MainMenu.playerOwnedOneBG = true;
        MainMenu.playerOwnedTwoBG = false;
        MainMenu.playerOwnedThreeBG = false;
        MainMenu.playerOwnedFourBG = false;
        MainMenu.playerOwnedFiveBG = false;
        //Load stats from player prefs
        MoneyManager.money = PlayerPrefs.GetInt("moneyPref");
        MainMenu.speedInt = PlayerPrefs.GetInt("speedNum");
        MainMenu.fireInt = PlayerPrefs.GetInt("fireNum");
        Player22DEx.winStreak = PlayerPrefs.GetInt("winStreak");
        MainMenu.winStreakMM = PlayerPrefs.GetInt("highWinStreak");
        MainMenu.totShotNum = PlayerPrefs.GetInt("totShot");
        MainMenu.totCoinNum = PlayerPrefs.GetInt("totCoin");
        MainMenu.winNum = PlayerPrefs.GetInt("totWin");
        MainMenu.lossNum = PlayerPrefs.GetInt("totLoss");
        MainMenu.levelNum = PlayerPrefs.GetInt("levelNum");
        MainMenu.xp = PlayerPrefs.GetInt("xp");
        MainMenu.xpNeed = PlayerPrefs.GetInt("xpNeed");
        // Only the key's presence matters, not its stored value.
        if(PlayerPrefs.HasKey("maxLevel"))
        {
            MainMenu.maxLevel = true;
        }
        // Any xp of 99 or less forces level 1, overriding the saved levelNum.
        if(MainMenu.xp <= 99)
        {
        MainMenu.levelNum = 1;    
        }

        if (PlayerPrefs.GetInt("playerOwnedTwo") == 1)
        {
            MainMenu.playerOwnedTwo = true;
        }
        if (PlayerPrefs.GetInt("playerOwnedThree") == 1)
        {
            MainMenu.playerOwnedThree = true;
        }
        if (PlayerPrefs.GetInt("playerOwnedFour") == 1)
        {
            MainMenu.playerOwnedFour = true;
        }
        if (PlayerPrefs.GetInt("playerOwnedFive") == 1)
        {
            MainMenu.playerOwnedFive = true;
        }
        // Selection flags are only set, never cleared; a saved value of 0 or outside 1 to 5 leaves
        // no character selected.
        if (PlayerPrefs.GetInt("playerSelected") == 1)
        {
            MainMenu.playerSelectedOne = true;
        }
        else if (PlayerPrefs.GetInt("playerSelected") == 2)
        {
            MainMenu.playerSelectedTwo = true;
        }
        else if (PlayerPrefs.GetInt("playerSelected") == 3)
        {
            MainMenu.playerSelectedThree = true;
        }
        else if (PlayerPrefs.GetInt("playerSelected") == 4)
        {
            MainMenu.playerSelectedFour = true;
        }
        else if (PlayerPrefs.GetInt("playerSelected") == 5)
        {
            MainMenu.playerSelectedFive = true;
        }


        if (PlayerPrefs.GetInt("playerOwnedTwoBG") == 1)
        {
            MainMenu.playerOwnedTwoBG = true;
        }
        if (PlayerPrefs.GetInt("playerOwnedThreeBG") == 1)
        {
            MainMenu.playerOwnedThreeBG = true;
        }
        if (PlayerPrefs.GetInt("playerOwnedFourBG") == 1)
        {
            MainMenu.playerOwnedFourBG = true;
        }
        if (PlayerPrefs.GetInt("playerOwnedFiveBG") == 1)
        {
            MainMenu.playerOwnedFiveBG = true;
        }

        if (PlayerPrefs.GetInt("playerSelectedBG") == 1)
        {
            MainMenu.playerSelectedOneBG = true;
        }
        else if (PlayerPrefs.GetInt("playerSelectedBG") == 2)
        {
            MainMenu.playerSelectedTwoBG = true;
        }
        else if (PlayerPrefs.GetInt("playerSelectedBG") == 3)
        {
            MainMenu.playerSelectedThreeBG = true;
        }
        else if (PlayerPrefs.GetInt("playerSelectedBG") == 4)
        {
            MainMenu.playerSelectedFourBG = true;
        }
        else if (PlayerPrefs.GetInt("playerSelectedBG") == 5)
        {
            MainMenu.playerSelectedFiveBG = true;
        }

        //vibrate setup
        if (PlayerPrefs.GetInt("vibrate") == 1)
        {
            // A missing vibrate key reads as 0, so vibration is off until the player turns it on;
            // other values leave both flags untouched.
            MainMenu.canVibrate = true;
            MainMenu.vibrateButtonOffActive = true;
        }
        else if (PlayerPrefs.GetInt("vibrate") == 0)
        {
            MainMenu.canVibrate = false;
            MainMenu.vibrateButtonOffActive = false;
        }

        //quality setup
        if (!PlayerPrefs.HasKey("qualityInt"))
        {
            // No saved quality means level 1; a saved value outside 0 to 2 leaves the current
            // quality level unchanged.
            QualitySettings.SetQualityLevel(1);
        }
        else if (PlayerPrefs.GetInt("qualityInt") == 0)
        {
            QualitySettings.SetQualityLevel(0);
        }
        else if (PlayerPrefs.GetInt("qualityInt") == 1)
        {
            QualitySettings.SetQualityLevel(1);
        }
        else if (PlayerPrefs.GetInt("qualityInt") == 2)
        {
            QualitySettings.SetQualityLevel(2);
        }

        //ad settings
        if (PlayerPrefs.HasKey("adInt"))
        {
            // Ads are turned off by the key's presence alone, whatever value was saved.
            MainMenu.advertisingEnabled = false;
        }

        //ammo setup
        if (PlayerPrefs.GetInt("playerOwnedTwoAmmo") == 1)
        {
            MainMenu.playerOwnedTwoAmmo = true;
        }
        if (PlayerPrefs.GetInt("playerOwnedThreeAmmo") == 1)
        {
            MainMenu.playerOwnedThreeAmmo = true;
        }
        // With no saved ammo choice no ammo flag is set, and the firing code falls back to the
        // basic laser.
        if (PlayerPrefs.GetInt("playerSelectedAmmo") == 1)
        {
            MainMenu.playerSelectedOneAmmo = true;
        }
        else if (PlayerPrefs.GetInt("playerSelectedAmmo") == 2)
        {
            MainMenu.playerSelectedTwoAmmo = true;
        }
        else if (PlayerPrefs.GetInt("playerSelectedAmmo") == 3)
        {
            MainMenu.playerSelectedThreeAmmo = true;
        }


    }

	void Awake () {
        // Awake runs before Start, so all audio is muted from the first frame; the global volume
        // stays 0 until other code changes it.
        AudioListener.volume = 0.0f;
	}

}
