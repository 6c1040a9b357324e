/*
 * Runs the main menu: the settings for volume, quality and vibration, a stats panel, shop
 * carousels for rockets, ammo and backgrounds, and two tiered upgrades for speed and fire rate.
 * Ownership, selection and upgrade state are kept in public static fields, so other scripts can
 * read them without a reference to this component. Coins are kept in MoneyManager.money, and each
 * purchase or selection writes its result to PlayerPrefs at once. Start fills the shop labels from
 * the static flags and may show an ad. After that, Update rewrites the stats and price labels
 * every frame and saves the owned flags, volume and vibration again. The public methods take no
 * arguments, so they can be wired to UI button events; each select method buys the item when the
 * rules allow, then makes it the only selected item in its group.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class MainMenu : MonoBehaviour
{
    /// <summary>
    /// Receives the Menu float parameter from PlayGame.
    /// </summary>
    public Animator anim;
    /// <summary>
    /// Played by ClickNoise.
    /// </summary>
    public AudioSource click;
    /// <summary>
    /// Volume slider. Start sets it from the saved volume, and AdjustMusic copies its value back to
    /// AudioListener.volume.
    /// </summary>
    public Slider slider;
    /// <summary>
    /// Chooses which vibration button Start shows: true shows offButton and hides onButton, false
    /// does the reverse. VibrateOn sets it true and VibrateOff sets it false, each together with
    /// canVibrate.
    /// </summary>
    public static bool vibrateButtonOffActive;
    public GameObject offButton;
    public GameObject onButton;
    /// <summary>
    /// Update stores this under the vibrate key every frame, as 1 for true and 0 for false.
    /// </summary>
    public static bool canVibrate = false;
    public Text coinText;
    /// <summary>
    /// The five rocket pages of a carousel. MoveScreenRight and MoveScreenLeft find the first
    /// active page in order one to five and swap it for its neighbour.
    /// </summary>
    public GameObject playerSelectOne;
    public GameObject playerSelectTwo;
    public GameObject playerSelectThree;
    public GameObject playerSelectFour;
    public GameObject playerSelectFive;
    /// <summary>
    /// The five background pages, moved through by MoveScreenRight2 and MoveScreenLeft2 in the same
    /// way as the rocket pages.
    /// </summary>
    public GameObject bgSelectOne;
    public GameObject bgSelectTwo;
    public GameObject bgSelectThree;
    public GameObject bgSelectFour;
    public GameObject bgSelectFive;
    /// <summary>
    /// Rocket button labels. They read Selected, Select or a price; when no branch writes a label,
    /// it keeps the text the scene gave it.
    /// </summary>
    public Text textSelectOne;
    public Text textSelectTwo;
    public Text textSelectThree;
    public Text textSelectFour;
    public Text textSelectFive;
    /// <summary>
    /// Which rocket is selected. Each select method sets one of these true and the other four
    /// false, and stores the same choice as 1 to 5 under playerSelected.
    /// </summary>
    public static bool playerSelectedOne;
    public static bool playerSelectedTwo;
    public static bool playerSelectedThree;
    public static bool playerSelectedFour;
    public static bool playerSelectedFive;
    /// <summary>
    /// Rocket ownership. The shown code only ever sets these true, in a purchase branch, and Update
    /// then stores them as 1. playerOwnedOne is read here but never assigned in this class.
    /// </summary>
    public static bool playerOwnedOne;
    public static bool playerOwnedTwo;
    public static bool playerOwnedThree;
    public static bool playerOwnedFour;
    public static bool playerOwnedFive;
    public static bool advertisingEnabled;

    public Camera cam;

    /// <summary>
    /// totCoinNum, winNum, lossNum, levelNum, xp and xpNeed are shown on the stats panel by Update.
    /// levelNum also gates every rocket, ammo and upgrade purchase.
    /// </summary>
    public static int totCoinNum;
    public static int totShotNum;
    public static int winNum;
    public static int lossNum;
    public static int levelNum;
    public static int xp;
    public static int xpNeed;
    public static bool maxLevel;
    public Text totShotText;
    public Text totCoinText;
    public Text winLossText;
    public Text levelNumText;
    public Text levelProgressNumText;
    public Text levelNumTextRocket;
    /// <summary>
    /// Upgrade tiers from 0 to 3. upSpeed and upFire raise them one step at a time and save them as
    /// speedNum and fireNum.
    /// </summary>
    public static int speedInt;
    public static int fireInt;
    /// <summary>
    /// Speed tier markers: at tier n, markers 1 to n are active. This class only ever activates
    /// them, never hides them.
    /// </summary>
    public GameObject FBox1;
    public GameObject FBox2;
    public GameObject FBox3;
    /// <summary>
    /// Labels that show the cost, or the level needed, for the next speed or fire tier.
    /// </summary>
    public Text speedPriceText;
    public Text firePriceText;
    /// <summary>
    /// Fire-rate tier markers, handled the same way as the speed markers.
    /// </summary>
    public GameObject FBox11;
    public GameObject FBox22;
    public GameObject FBox33;
    /// <summary>
    /// Extra copies of the coin and level labels on other panels. Update writes them with the same
    /// text as coinText and levelNumTextRocket.
    /// </summary>
    public Text coinTextA;
    public Text levelNumTextRocketA;
    public Text coinTextB;
    public Text levelNumTextRocketB;
    public Text coinTextC;
    public Text levelNumTextRocketC;

    /// <summary>
    /// The three ammo pages, moved through by MoveScreenRight1 and MoveScreenLeft1.
    /// </summary>
    public GameObject ammoSelectOne;
    public GameObject ammoSelectTwo;
    public GameObject ammoSelectThree;
    public Text textSelectOneAmmo;
    public Text textSelectTwoAmmo;
    public Text textSelectThreeAmmo;
    /// <summary>
    /// Ammo selection, kept to one true flag at a time and stored under playerSelectedAmmo as 1 to
    /// 3.
    /// </summary>
    public static bool playerSelectedOneAmmo;
    public static bool playerSelectedTwoAmmo;
    public static bool playerSelectedThreeAmmo;
    /// <summary>
    /// Ammo ownership. Only the purchase branches set these, and Update stores the second and third
    /// as 1.
    /// </summary>
    public static bool playerOwnedOneAmmo;
    public static bool playerOwnedTwoAmmo;
    public static bool playerOwnedThreeAmmo;

    /// <summary>
    /// Background labels. Update never writes them, so they change only in Start and in the
    /// selectBG methods.
    /// </summary>
    public Text textSelectOneBG;
    public Text textSelectTwoBG;
    public Text textSelectThreeBG;
    public Text textSelectFourBG;
    public Text textSelectFiveBG;
    /// <summary>
    /// Background selection, kept to one true flag at a time and stored under playerSelectedBG as 1
    /// to 5.
    /// </summary>
    public static bool playerSelectedOneBG;
    public static bool playerSelectedTwoBG;
    public static bool playerSelectedThreeBG;
    public static bool playerSelectedFourBG;
    public static bool playerSelectedFiveBG;
    /// <summary>
    /// Background ownership. Purchases set these, and Update stores the second to fifth as 1.
    /// </summary>
    public static bool playerOwnedOneBG;
    public static bool playerOwnedTwoBG;
    public static bool playerOwnedThreeBG;
    public static bool playerOwnedFourBG;
    public static bool playerOwnedFiveBG;

    public static int winStreakMM;

    /// <summary>
    /// Sets the Animator's Menu float to 1, so any controller transition that tests that parameter
    /// can fire.
    /// </summary>
    public void PlayGame()
    {
        anim.SetFloat("Menu", 1);
    }

    public void QuitGame()
    {
        // Application.Quit is ignored in the Unity Editor and only takes effect in a built player.
        Application.Quit();
    }

    public void ClickNoise()
    {
        click.Play();
    }

    /// <summary>
    /// AudioListener.volume scales all audio in the scene, not only music. Update saves the value
    /// as volumePref each frame, so Start can restore it next time.
    /// </summary>
    public void AdjustMusic()
    {
        AudioListener.volume = slider.value;
    }

    public void LowQuality()
    {
        // Quality indices 0, 1 and 2 are the first three entries in the project's quality settings
        // list. The choice is saved under qualityInt at once, though nothing in this class reads
        // that key back.
        QualitySettings.SetQualityLevel(0);
        PlayerPrefs.SetInt("qualityInt", 0);
        PlayerPrefs.Save();
    }

    public void MediumQuality()
    {
        // Index 1 is the second entry in the project's quality list; it is saved the same way as
        // in LowQuality.
        QualitySettings.SetQualityLevel(1);
        PlayerPrefs.SetInt("qualityInt", 1);
        PlayerPrefs.Save();
    }
    public void HighQuality()
    {
        // Index 2 is the third entry in the project's quality list; it is saved the same way as in
        // LowQuality.
        QualitySettings.SetQualityLevel(2);
        PlayerPrefs.SetInt("qualityInt", 2);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Builds the initial menu state from the static flags and saved volume; Update overwrites part
    /// of this from the first frame on.
    /// </summary>
    void Start()
    {
        // GetFloat returns 1 when volumePref has never been saved, so a first run starts at full
        // volume. The slider is then set to match, so AdjustMusic starts from the same value.
        AudioListener.volume = PlayerPrefs.GetFloat("volumePref", 1f);
        slider.value = AudioListener.volume;
        // Shows exactly one of the two vibration buttons, depending on the saved flag.
        if (vibrateButtonOffActive == true)
        {
            onButton.SetActive(false);
            offButton.SetActive(true);
        }
        else if (vibrateButtonOffActive == false)
        {
            onButton.SetActive(true);
            offButton.SetActive(false);
        }
        // Rockets two to five get a label here only when they are owned, so unowned ones keep
        // their scene text until Update's level checks replace it. Rocket one's label depends on
        // selection alone.
        if(playerOwnedTwo == true && playerSelectedTwo == true)
        {
            textSelectTwo.text = "Selected";
        }
        else if(playerOwnedTwo == true)
        {
            textSelectTwo.text = "Select";
        }
        if (playerSelectedOne == true)
        {
            textSelectOne.text = "Selected";
        }
        else if (playerSelectedOne == false)
        {
            textSelectOne.text = "Select";
        }
        if (playerOwnedThree == true && playerSelectedThree == true)
        {
            textSelectThree.text = "Selected";
        }
        else if (playerOwnedThree == true)
        {
            textSelectThree.text = "Select";
        }
        if (playerOwnedFour == true && playerSelectedFour == true)
        {
            textSelectFour.text = "Selected";
        }
        else if (playerOwnedFour == true)
        {
            textSelectFour.text = "Select";
        }
        if (playerOwnedFive == true && playerSelectedFive == true)
        {
            textSelectFive.text = "Selected";
        }
        else if (playerOwnedFive == true)
        {
            textSelectFive.text = "Select";
        }
        // Random.Range with int bounds excludes the upper bound, so randomAd runs from 0 to 99.
        // The test passes for 16 of those 100 values, about a 16% chance. The ad also has to be
        // ready, and the adInt key must be absent.
        int randomAd = UnityEngine.Random.Range(0, 100);
        if (randomAd <= 15 && Advertisement.IsReady("video") && PlayerPrefs.HasKey("adInt") == false)
        {
            Advertisement.Show("video");
        }

        // Ammo labels follow the same pattern as the rocket labels: ammo one by selection alone,
        // ammo two and three only when owned.
        if (playerOwnedTwoAmmo == true && playerSelectedTwoAmmo == true)
        {
            textSelectTwoAmmo.text = "Selected";
        }
        else if (playerOwnedTwoAmmo == true)
        {
            textSelectTwoAmmo.text = "Select";
        }
        if (playerSelectedOneAmmo == true)
        {
            textSelectOneAmmo.text = "Selected";
        }
        else if (playerSelectedOneAmmo == false)
        {
            textSelectOneAmmo.text = "Select";
        }
        if (playerOwnedThreeAmmo == true && playerSelectedThreeAmmo == true)
        {
            textSelectThreeAmmo.text = "Selected";
        }
        else if (playerOwnedThreeAmmo == true)
        {
            textSelectThreeAmmo.text = "Select";
        }

        // Background labels follow the same pattern. Since Update never touches them, the text set
        // here stays until a selectBG method changes it.
        if (playerOwnedTwoBG == true && playerSelectedTwoBG == true)
        {
            textSelectTwoBG.text = "Selected";
        }
        else if (playerOwnedTwoBG == true)
        {
            textSelectTwoBG.text = "Select";
        }
        if (playerSelectedOneBG == true)
        {
            textSelectOneBG.text = "Selected";
        }
        else if (playerSelectedOneBG == false)
        {
            textSelectOneBG.text = "Select";
        }
        if (playerOwnedThreeBG == true && playerSelectedThreeBG == true)
        {
            textSelectThreeBG.text = "Selected";
        }
        else if (playerOwnedThreeBG == true)
        {
            textSelectThreeBG.text = "Select";
        }
        if (playerOwnedFourBG == true && playerSelectedFourBG == true)
        {
            textSelectFourBG.text = "Selected";
        }
        else if (playerOwnedFourBG == true)
        {
            textSelectFourBG.text = "Select";
        }
        if (playerOwnedFiveBG == true && playerSelectedFiveBG == true)
        {
            textSelectFiveBG.text = "Selected";
        }
        else if (playerOwnedFiveBG == true)
        {
            textSelectFiveBG.text = "Select";
        }
    }
    /// <summary>
    /// Also flips the flag Start reads, so the next time the menu opens it shows the matching
    /// button. This method does not swap the buttons itself.
    /// </summary>
    public void VibrateOn()
    {
        canVibrate = true;
        vibrateButtonOffActive = true;
    }
    /// <summary>
    /// Clears both flags. Update then saves vibrate as 0 on the next frame.
    /// </summary>
    public void VibrateOff()
    {
        canVibrate = false;
        vibrateButtonOffActive = false;
    }
    /// <summary>
    /// Refreshes every stats, coin and price label each frame, then stores ownership, volume and
    /// vibration in PlayerPrefs.
    /// </summary>
    void Update()
    {
        // This label shows the saved highWinStreak, not totShotNum; GetInt returns 0 when that key
        // has never been saved.
        totShotText.text = PlayerPrefs.GetInt("highWinStreak").ToString();
        totCoinText.text = totCoinNum.ToString();
        winLossText.text = winNum + " - " + lossNum;
        levelNumText.text = levelNum.ToString();
        levelProgressNumText.text = xp + " / " + xpNeed;
        // The four coin labels and four level labels share the same text, so they all track
        // MoneyManager.money and levelNum within one frame of any change.
        coinText.text = MoneyManager.money.ToString() + " Coins";
        levelNumTextRocket.text = "Level: " + levelNum;
        coinTextA.text = MoneyManager.money.ToString() + " Coins";
        levelNumTextRocketA.text = "Level: " + levelNum;
        coinTextB.text = MoneyManager.money.ToString() + " Coins";
        levelNumTextRocketB.text = "Level: " + levelNum;
        coinTextC.text = MoneyManager.money.ToString() + " Coins";
        levelNumTextRocketC.text = "Level: " + levelNum;

        // A rocket's label is refreshed only once levelNum reaches its unlock level: 2, 4, 6 or 8.
        // For example, at levelNum 5 rockets two and three are refreshed while four and five keep
        // their earlier text. A rocket that is marked selected but not owned matches none of the
        // three branches, so its label is left as it is.
        if (levelNum >= 2)
        {
            if (playerOwnedTwo == true && playerSelectedTwo == false)
            {
                textSelectTwo.text = "Select";
            }
            else if (playerSelectedTwo == true && playerOwnedTwo == true)
            {
                textSelectTwo.text = "Selected";
            }
            else if (playerOwnedTwo == false && playerSelectedTwo == false)
            {
                textSelectTwo.text = "500 Coins";
            }
        }

        if (levelNum >= 4)
        {
            if (playerOwnedThree == true && playerSelectedThree == false)
            {
                textSelectThree.text = "Select";
            }
            else if (playerSelectedThree == true && playerOwnedThree == true)
            {
                textSelectThree.text = "Selected";
            }
            else if (playerOwnedThree == false && playerSelectedThree == false)
            {
                textSelectThree.text = "1500 Coins";
            }
        }

        if (levelNum >= 6)
        {
            if (playerOwnedFour == true && playerSelectedFour == false)
            {
                textSelectFour.text = "Select";
            }
            else if (playerSelectedFour == true && playerOwnedFour == true)
            {
                textSelectFour.text = "Selected";
            }
            else if (playerOwnedFour == false && playerSelectedFour == false)
            {
                textSelectFour.text = "3000 Coins";
            }
        }

        if (levelNum >= 8)
        {
            if (playerOwnedFive == true && playerSelectedFive == false)
            {
                textSelectFive.text = "Select";
            }
            else if (playerSelectedFive == true && playerOwnedFive == true)
            {
                textSelectFive.text = "Selected";
            }
            else if (playerOwnedFive == false && playerSelectedFive == false)
            {
                textSelectFive.text = "6500 Coins";
            }
        }

        // Ammo two unlocks at level 5 and ammo three at level 10. These match the level checks in
        // selectAmmo2 and selectAmmo3, so a price is never shown for an item that cannot yet be
        // bought.
        if (levelNum >= 5)
        {
            if (playerOwnedTwoAmmo == true && playerSelectedTwoAmmo == false)
            {
                textSelectTwoAmmo.text = "Select";
            }
            else if (playerSelectedTwoAmmo == true && playerOwnedTwoAmmo == true)
            {
                textSelectTwoAmmo.text = "Selected";
            }
            else if (playerOwnedTwoAmmo == false && playerSelectedTwoAmmo == false)
            {
                textSelectTwoAmmo.text = "2000 Coins";
            }
        }

        if (levelNum >= 10)
        {
            if (playerOwnedThreeAmmo == true && playerSelectedThreeAmmo == false)
            {
                textSelectThreeAmmo.text = "Select";
            }
            else if (playerSelectedThreeAmmo == true && playerOwnedThreeAmmo == true)
            {
                textSelectThreeAmmo.text = "Selected";
            }
            else if (playerOwnedThreeAmmo == false && playerSelectedThreeAmmo == false)
            {
                textSelectThreeAmmo.text = "6000 Coins";
            }
        }

        // Each true ownership flag is stored as 1 on every frame. No branch here writes 0, so a
        // stored 1 stays in place. Rocket one, ammo one and background one have no ownership key
        // in this class.
        if (playerOwnedTwo == true)
        {
            PlayerPrefs.SetInt("playerOwnedTwo", 1);
            PlayerPrefs.Save();
        }
        if (playerOwnedThree == true)
        {
            PlayerPrefs.SetInt("playerOwnedThree", 1);
            PlayerPrefs.Save();
        }
        if (playerOwnedFour == true)
        {
            PlayerPrefs.SetInt("playerOwnedFour", 1);
            PlayerPrefs.Save();
        }
        if (playerOwnedFive == true)
        {
            PlayerPrefs.SetInt("playerOwnedFive", 1);
            PlayerPrefs.Save();
        }

        if (playerOwnedTwoAmmo == true)
        {
            PlayerPrefs.SetInt("playerOwnedTwoAmmo", 1);
            PlayerPrefs.Save();
        }
        if (playerOwnedThreeAmmo == true)
        {
            PlayerPrefs.SetInt("playerOwnedThreeAmmo", 1);
            PlayerPrefs.Save();
        }

        if (playerOwnedTwoBG == true)
        {
            PlayerPrefs.SetInt("playerOwnedTwoBG", 1);
            PlayerPrefs.Save();
        }
        if (playerOwnedThreeBG == true)
        {
            PlayerPrefs.SetInt("playerOwnedThreeBG", 1);
            PlayerPrefs.Save();
        }
        if (playerOwnedFourBG == true)
        {
            PlayerPrefs.SetInt("playerOwnedFourBG", 1);
            PlayerPrefs.Save();
        }
        if (playerOwnedFiveBG == true)
        {
            PlayerPrefs.SetInt("playerOwnedFiveBG", 1);
            PlayerPrefs.Save();
        }

        // Saving volume and vibration every frame is what keeps the changes from AdjustMusic,
        // VibrateOn and VibrateOff; those methods do not call Save themselves.
        PlayerPrefs.SetFloat("volumePref", AudioListener.volume);
        PlayerPrefs.Save();
        if (canVibrate == true)
        {
            PlayerPrefs.SetInt("vibrate", 1);
            PlayerPrefs.Save();
        }
        else if (canVibrate == false)
        {
            PlayerPrefs.SetInt("vibrate", 0);
            PlayerPrefs.Save();
        }
        // Chooses the label from the current tier and level: tier 0 needs level 2 and 500 coins,
        // tier 1 needs level 5 and 2000, tier 2 needs level 9 and 4000, and tier 3 is the cap. For
        // example, speedInt 1 at levelNum 3 fails both speedInt 0 tests, passes levelNum < 5 and
        // shows Need Lvl 5. A speedInt outside 0 to 3 matches no branch, and the label keeps its
        // text.
        if (levelNum < 2 && speedInt == 0)
        {
            speedPriceText.text = "Need Lvl 2";
        }
        else if (levelNum >= 2 && speedInt == 0)
        {
            speedPriceText.text = "500 Coins";
        }
        else if (levelNum < 5 && speedInt == 1)
        {
            speedPriceText.text = "Need Lvl 5";
        }
        else if (levelNum >= 5 && speedInt == 1)
        {
            speedPriceText.text = "2000 Coins";
        }
        else if (levelNum < 9 && speedInt == 2)
        {
            speedPriceText.text = "Need Lvl 9";
        }
        else if (levelNum >= 9 && speedInt == 2)
        {
            speedPriceText.text = "4000 Coins";
        }
        else if (speedInt == 3)
        {
            speedPriceText.text = "Max Speed";
        }
        // Activates the markers for the current tier every frame, so a tier set before this menu
        // opened is shown as well.
        if (speedInt == 1)
        {
            FBox1.SetActive(true);
        }
        else if (speedInt == 2)
        {
            FBox1.SetActive(true);
            FBox2.SetActive(true);
        }
        else if (speedInt == 3)
        {
            FBox1.SetActive(true);
            FBox2.SetActive(true);
            FBox3.SetActive(true);
        }
        // Uses the same tiers, costs and level gates as the speed label, read from fireInt
        // instead.
        if (levelNum < 2 && fireInt == 0)
        {
            firePriceText.text = "Need Lvl 2";
        }
        else if (levelNum >= 2 && fireInt == 0)
        {
            firePriceText.text = "500 Coins";
        }
        else if (levelNum < 5 && fireInt == 1)
        {
            firePriceText.text = "Need Lvl 5";
        }
        else if (levelNum >= 5 && fireInt == 1)
        {
            firePriceText.text = "2000 Coins";
        }
        else if (levelNum < 9 && fireInt == 2)
        {
            firePriceText.text = "Need Lvl 9";
        }
        else if (levelNum >= 9 && fireInt == 2)
        {
            firePriceText.text = "4000 Coins";
        }
        else if (fireInt == 3)
        {
            firePriceText.text = "Max Fire Rate";
        }
        // Shows the fire markers up to the current tier, as the speed markers do; none are ever
        // hidden here.
        if (fireInt == 1)
        {
            FBox11.SetActive(true);
        }
        else if (fireInt == 2)
        {
            FBox11.SetActive(true);
            FBox22.SetActive(true);
        }
        else if (fireInt == 3)
        {
            FBox11.SetActive(true);
            FBox22.SetActive(true);
            FBox33.SetActive(true);
        }
    }
    /// <summary>
    /// Moves the rocket carousel forward one page, wrapping from five back to one. Only the first
    /// active page in order is switched, so if no page is active nothing happens, and a second
    /// active page would stay on.
    /// </summary>
    public void MoveScreenRight()
    {
        if(playerSelectOne.activeSelf == true)
        {
            playerSelectOne.SetActive(false);
            playerSelectTwo.SetActive(true);
        }
        else if (playerSelectTwo.activeSelf == true)
        {
            playerSelectTwo.SetActive(false);
            playerSelectThree.SetActive(true);
        }
        else if (playerSelectThree.activeSelf == true)
        {
            playerSelectThree.SetActive(false);
            playerSelectFour.SetActive(true);
        }
        else if (playerSelectFour.activeSelf == true)
        {
            playerSelectFour.SetActive(false);
            playerSelectFive.SetActive(true);
        }
        else if (playerSelectFive.activeSelf == true)
        {
            playerSelectFive.SetActive(false);
            playerSelectOne.SetActive(true);
        }
    }

    /// <summary>
    /// Moves the rocket carousel back one page, wrapping from one to five, with the same
    /// first-active-page rule as MoveScreenRight.
    /// </summary>
    public void MoveScreenLeft()
    {
        if (playerSelectOne.activeSelf == true)
        {
            playerSelectOne.SetActive(false);
            playerSelectFive.SetActive(true);
        }
        else if (playerSelectTwo.activeSelf == true)
        {
            playerSelectTwo.SetActive(false);
            playerSelectOne.SetActive(true);
        }
        else if (playerSelectThree.activeSelf == true)
        {
            playerSelectThree.SetActive(false);
            playerSelectTwo.SetActive(true);
        }
        else if (playerSelectFour.activeSelf == true)
        {
            playerSelectFour.SetActive(false);
            playerSelectThree.SetActive(true);
        }
        else if (playerSelectFive.activeSelf == true)
        {
            playerSelectFive.SetActive(false);
            playerSelectFour.SetActive(true);
        }
    }
    /// <summary>
    /// Selects rocket two if it is owned. Otherwise it buys and selects it when the player has at
    /// least 500 coins and is at level 2 or higher; with neither, nothing changes. For example,
    /// 1200 coins at level 3 leaves 700, saved as moneyPref. Other rockets' labels are reset to
    /// Select only when they are owned, so unowned ones keep their price or lock text.
    /// </summary>
    public void selectRocket2()
    {
        if (playerOwnedTwo == true)
        {
            PlayerPrefs.SetInt("playerSelected", 2);
            PlayerPrefs.Save();
            textSelectTwo.text = "Selected";
            playerSelectedOne = false;
            playerSelectedTwo = true;
            playerSelectedThree = false;
            playerSelectedFour = false;
            playerSelectedFive = false;
            if (playerOwnedOne == true)
            {
                textSelectOne.text = "Select";
            }
            if (playerOwnedThree == true)
            {
                textSelectThree.text = "Select";
            }
            if (playerOwnedFour == true)
            {
                textSelectFour.text = "Select";
            }
            if (playerOwnedFive == true)
            {
                textSelectFive.text = "Select";
            }
        }
        else if (MoneyManager.money >= 500 && levelNum >= 2)
        {
            PlayerPrefs.SetInt("playerSelected", 2);
            PlayerPrefs.Save();
            // The new balance is saved here at once, while the ownership flag set below reaches
            // PlayerPrefs only on the next Update.
            MoneyManager.money = MoneyManager.money - 500;
            PlayerPrefs.SetInt("moneyPref", MoneyManager.money);
            PlayerPrefs.Save();
            textSelectTwo.text = "Selected";
            playerOwnedTwo = true;
            playerSelectedOne = false;
            playerSelectedTwo = true;
            playerSelectedThree = false;
            playerSelectedFour = false;
            playerSelectedFive = false;
            if (playerOwnedOne == true)
            {
                textSelectOne.text = "Select";
            }
            if (playerOwnedThree == true)
            {
                textSelectThree.text = "Select";
            }
            if (playerOwnedFour == true)
            {
                textSelectFour.text = "Select";
            }
            if (playerOwnedFive == true)
            {
                textSelectFive.text = "Select";
            }
        }
    }
    /// <summary>
    /// Has no purchase branch: rocket one can be selected only when playerOwnedOne is already true,
    /// and this class never sets that flag.
    /// </summary>
    public void selectRocket1()
    {
        if (playerOwnedOne == true)
        {
            PlayerPrefs.SetInt("playerSelected", 1);
            PlayerPrefs.Save();
            textSelectOne.text = "Selected";
            playerSelectedOne = true;
            playerSelectedTwo = false;
            playerSelectedThree = false;
            playerSelectedFour = false;
            playerSelectedFive = false;
            if (playerOwnedTwo == true)
            {
                textSelectTwo.text = "Select";
            }
            if (playerOwnedThree == true)
            {
                textSelectThree.text = "Select";
            }
            if (playerOwnedFour == true)
            {
                textSelectFour.text = "Select";
            }
            if (playerOwnedFive == true)
            {
                textSelectFive.text = "Select";
            }
        }
    }

    /// <summary>
    /// Same flow as selectRocket2; buying costs 1500 coins and needs level 4. For example, 2000
    /// coins at level 4 leaves 500.
    /// </summary>
    public void selectRocket3()
    {
        if (playerOwnedThree == true)
        {
            PlayerPrefs.SetInt("playerSelected", 3);
            PlayerPrefs.Save();
            textSelectThree.text = "Selected";
            playerSelectedOne = false;
            playerSelectedTwo = false;
            playerSelectedThree = true;
            playerSelectedFour = false;
            playerSelectedFive = false;
            if (playerOwnedOne == true)
            {
                textSelectOne.text = "Select";
            }
            if (playerOwnedTwo == true)
            {
                textSelectTwo.text = "Select";
            }
            if (playerOwnedFour == true)
            {
                textSelectFour.text = "Select";
            }
            if (playerOwnedFive == true)
            {
                textSelectFive.text = "Select";
            }
        }
        else if (MoneyManager.money >= 1500 && levelNum >= 4)
        {
            PlayerPrefs.SetInt("playerSelected", 3);
            PlayerPrefs.Save();
            MoneyManager.money = MoneyManager.money - 1500;
            PlayerPrefs.SetInt("moneyPref", MoneyManager.money);
            PlayerPrefs.Save();
            textSelectThree.text = "Selected";
            playerOwnedThree = true;
            playerSelectedOne = false;
            playerSelectedTwo = false;
            playerSelectedThree = true;
            playerSelectedFour = false;
            playerSelectedFive = false;
            if (playerOwnedOne == true)
            {
                textSelectOne.text = "Select";
            }
            if (playerOwnedTwo == true)
            {
                textSelectTwo.text = "Select";
            }
            if (playerOwnedFour == true)
            {
                textSelectFour.text = "Select";
            }
            if (playerOwnedFive == true)
            {
                textSelectFive.text = "Select";
            }
        }
    }

    /// <summary>
    /// Same flow as selectRocket2; buying costs 3000 coins and needs level 6. With 2999 coins, or
    /// at level 5, the call does nothing.
    /// </summary>
    public void selectRocket4()
    {
        if (playerOwnedFour == true)
        {
            PlayerPrefs.SetInt("playerSelected", 4);
            PlayerPrefs.Save();
            textSelectFour.text = "Selected";
            playerSelectedOne = false;
            playerSelectedTwo = false;
            playerSelectedThree = false;
            playerSelectedFour = true;
            playerSelectedFive = false;
            if (playerOwnedOne == true)
            {
                textSelectOne.text = "Select";
            }
            if (playerOwnedTwo == true)
            {
                textSelectTwo.text = "Select";
            }
            if (playerOwnedThree == true)
            {
                textSelectThree.text = "Select";
            }
            if (playerOwnedFive == true)
            {
                textSelectFive.text = "Select";
            }
        }
        else if (MoneyManager.money >= 3000 && levelNum >= 6)
        {
            PlayerPrefs.SetInt("playerSelected", 4);
            PlayerPrefs.Save();
            MoneyManager.money = MoneyManager.money - 3000;
            PlayerPrefs.SetInt("moneyPref", MoneyManager.money);
            PlayerPrefs.Save();
            textSelectFour.text = "Selected";
            playerOwnedFour = true;
            playerSelectedOne = false;
            playerSelectedTwo = false;
            playerSelectedThree = false;
            playerSelectedFour = true;
            playerSelectedFive = false;
            if (playerOwnedOne == true)
            {
                textSelectOne.text = "Select";
            }
            if (playerOwnedTwo == true)
            {
                textSelectTwo.text = "Select";
            }
            if (playerOwnedThree == true)
            {
                textSelectThree.text = "Select";
            }
            if (playerOwnedFive == true)
            {
                textSelectFive.text = "Select";
            }
        }
    }

    /// <summary>
    /// Same flow as selectRocket2; buying costs 6500 coins and needs level 8. For example, 7000
    /// coins at level 8 leaves 500, and rocket five becomes the only selected rocket.
    /// </summary>
    public void selectRocket5()
    {
        if (playerOwnedFive == true)
        {
            PlayerPrefs.SetInt("playerSelected", 5);
            PlayerPrefs.Save();
            textSelectFive.text = "Selected";
            playerSelectedOne = false;
            playerSelectedTwo = false;
            playerSelectedThree = false;
            playerSelectedFour = false;
            playerSelectedFive = true;
            if (playerOwnedOne == true)
            {
                textSelectOne.text = "Select";
            }
            if (playerOwnedTwo == true)
            {
                textSelectTwo.text = "Select";
            }
            if (playerOwnedThree == true)
            {
                textSelectThree.text = "Select";
            }
            if (playerOwnedFour == true)
            {
                textSelectFour.text = "Select";
            }
        }
        else if(MoneyManager.money >= 6500 && levelNum >= 8)
        {
            PlayerPrefs.SetInt("playerSelected", 5);
            PlayerPrefs.Save();
            MoneyManager.money = MoneyManager.money - 6500;
            PlayerPrefs.SetInt("moneyPref", MoneyManager.money);
            PlayerPrefs.Save();
            textSelectFive.text = "Selected";
            playerOwnedFive = true;
            playerSelectedOne = false;
            playerSelectedTwo = false;
            playerSelectedThree = false;
            playerSelectedFour = false;
            playerSelectedFive = true;
            if (playerOwnedOne == true)
            {
                textSelectOne.text = "Select";
            }
            if (playerOwnedTwo == true)
            {
                textSelectTwo.text = "Select";
            }
            if (playerOwnedThree == true)
            {
                textSelectThree.text = "Select";
            }
            if (playerOwnedFour == true)
            {
                textSelectFour.text = "Select";
            }
        }
    }

    /// <summary>
    /// Adds 100 to xp and saves it under the xp key. It does not compare xp with xpNeed or change
    /// levelNum.
    /// </summary>
    public void xpBoost()
    {
        xp = xp + 100;
        PlayerPrefs.SetInt("xp", xp);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Adds 100 coins and saves the balance as moneyPref right away. There is no upper bound check.
    /// </summary>
    public void moneyBoost()
    {
        MoneyManager.money = MoneyManager.money + 100;
        PlayerPrefs.SetInt("moneyPref", MoneyManager.money);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Raises the speed tier by one when the coins and level for the next tier are met. Only the
    /// branch for the current speedInt can run, so one call never skips a tier. For example,
    /// speedInt 1 with 2500 coins at level 5 leaves 500 coins, sets tier 2 and shows FBox2. At tier
    /// 3, or when a test fails, nothing changes.
    /// </summary>
    public void upSpeed()
    {
        if (speedInt == 0 && MoneyManager.money >= 500 && levelNum >= 2)
        {
            MoneyManager.money = MoneyManager.money - 500;
            // moneyPref is set here but written by the single Save call after speedNum, which
            // covers both keys.
            PlayerPrefs.SetInt("moneyPref", MoneyManager.money);
            FBox1.SetActive(true);
            speedInt = 1;
            PlayerPrefs.SetInt("speedNum", speedInt);
            PlayerPrefs.Save();
        }
        else if (speedInt == 1 && MoneyManager.money >= 2000 && levelNum >= 5)
        {
            MoneyManager.money = MoneyManager.money - 2000;
            PlayerPrefs.SetInt("moneyPref", MoneyManager.money);
            FBox2.SetActive(true);
            speedInt = 2;
            PlayerPrefs.SetInt("speedNum", speedInt);
            PlayerPrefs.Save();
        }
        else if (speedInt == 2 && MoneyManager.money >= 4000 && levelNum >= 9)
        {
            MoneyManager.money = MoneyManager.money - 4000;
            PlayerPrefs.SetInt("moneyPref", MoneyManager.money);
            FBox3.SetActive(true);
            speedInt = 3;
            PlayerPrefs.SetInt("speedNum", speedInt);
            PlayerPrefs.Save();
        }
    }
    /// <summary>
    /// Follows upSpeed step for step, with the same costs and levels, but changes fireInt, the
    /// fireNum key and the FBox11 to FBox33 markers.
    /// </summary>
    public void upFire()
    {
        if (fireInt == 0 && MoneyManager.money >= 500 && levelNum >= 2)
        {
            MoneyManager.money = MoneyManager.money - 500;
            PlayerPrefs.SetInt("moneyPref", MoneyManager.money);
            FBox11.SetActive(true);
            fireInt = 1;
            PlayerPrefs.SetInt("fireNum", fireInt);
            PlayerPrefs.Save();
        }
        else if (fireInt == 1 && MoneyManager.money >= 2000 && levelNum >= 5)
        {
            MoneyManager.money = MoneyManager.money - 2000;
            PlayerPrefs.SetInt("moneyPref", MoneyManager.money);
            FBox22.SetActive(true);
            fireInt = 2;
            PlayerPrefs.SetInt("fireNum", fireInt);
            PlayerPrefs.Save();
        }
        else if (fireInt == 2 && MoneyManager.money >= 4000 && levelNum >= 9)
        {
            MoneyManager.money = MoneyManager.money - 4000;
            PlayerPrefs.SetInt("moneyPref", MoneyManager.money);
            FBox33.SetActive(true);
            fireInt = 3;
            PlayerPrefs.SetInt("fireNum", fireInt);
            PlayerPrefs.Save();
        }
    }

    //AMMO!!!!!!!!

    public void MoveScreenRight1()
    {
        // Moves the three ammo pages forward, wrapping from three to one; as with the rocket
        // carousel, only the first active page in order is switched.
        if (ammoSelectOne.activeSelf == true)
        {
            ammoSelectOne.SetActive(false);
            ammoSelectTwo.SetActive(true);
        }
        else if (ammoSelectTwo.activeSelf == true)
        {
            ammoSelectTwo.SetActive(false);
            ammoSelectThree.SetActive(true);
        }
        else if (ammoSelectThree.activeSelf == true)
        {
            ammoSelectThree.SetActive(false);
            ammoSelectOne.SetActive(true);
        }
    }

    /// <summary>
    /// Moves the ammo pages back, wrapping from one to three.
    /// </summary>
    public void MoveScreenLeft1()
    {
        if (ammoSelectOne.activeSelf == true)
        {
            ammoSelectOne.SetActive(false);
            ammoSelectThree.SetActive(true);
        }
        else if (ammoSelectTwo.activeSelf == true)
        {
            ammoSelectTwo.SetActive(false);
            ammoSelectOne.SetActive(true);
        }
        else if (ammoSelectThree.activeSelf == true)
        {
            ammoSelectThree.SetActive(false);
            ammoSelectTwo.SetActive(true);
        }
    }
    /// <summary>
    /// Has no purchase branch; it only selects ammo one when playerOwnedOneAmmo is already true,
    /// and clears the other two selection flags.
    /// </summary>
    public void selectAmmo1()
    {
        if (playerOwnedOneAmmo == true)
        {
            PlayerPrefs.SetInt("playerSelectedAmmo", 1);
            PlayerPrefs.Save();
            textSelectOneAmmo.text = "Selected";
            playerSelectedOneAmmo = true;
            playerSelectedTwoAmmo = false;
            playerSelectedThreeAmmo = false;
            if (playerOwnedTwoAmmo == true)
            {
                textSelectTwoAmmo.text = "Select";
            }
            if (playerOwnedThreeAmmo == true)
            {
                textSelectThreeAmmo.text = "Select";
            }
        }
    }

    /// <summary>
    /// Selects ammo two if it is owned. Otherwise it buys it for 2000 coins at level 5 or higher;
    /// for example, 2500 coins leaves 500. The other ammo labels are reset to Select only when they
    /// are owned.
    /// </summary>
    public void selectAmmo2()
    {
        if (playerOwnedTwoAmmo == true)
        {
            PlayerPrefs.SetInt("playerSelectedAmmo", 2);
            PlayerPrefs.Save();
            textSelectTwoAmmo.text = "Selected";
            playerSelectedOneAmmo = false;
            playerSelectedTwoAmmo = true;
            playerSelectedThreeAmmo = false;
            if (playerOwnedOneAmmo == true)
            {
                textSelectOneAmmo.text = "Select";
            }
            if (playerOwnedThreeAmmo == true)
            {
                textSelectThreeAmmo.text = "Select";
            }
        }
        else if (MoneyManager.money >= 2000 && levelNum >= 5)
        {
            // The choice is stored before the coins are deducted. Both values are saved by their
            // own Save calls inside this one branch, so either both change or neither does.
            PlayerPrefs.SetInt("playerSelectedAmmo", 2);
            PlayerPrefs.Save();
            MoneyManager.money = MoneyManager.money - 2000;
            PlayerPrefs.SetInt("moneyPref", MoneyManager.money);
            PlayerPrefs.Save();
            textSelectTwoAmmo.text = "Selected";
            playerOwnedTwoAmmo = true;
            playerSelectedOneAmmo = false;
            playerSelectedTwoAmmo = true;
            playerSelectedThreeAmmo = false;
            if (playerOwnedOneAmmo == true)
            {
                textSelectOneAmmo.text = "Select";
            }
            if (playerOwnedThreeAmmo == true)
            {
                textSelectThreeAmmo.text = "Select";
            }
        }
    }

    /// <summary>
    /// Same flow as selectAmmo2; buying costs 6000 coins and needs level 10.
    /// </summary>
    public void selectAmmo3()
    {
        if (playerOwnedThreeAmmo == true)
        {
            PlayerPrefs.SetInt("playerSelectedAmmo", 3);
            PlayerPrefs.Save();
            textSelectThreeAmmo.text = "Selected";
            playerSelectedOneAmmo = false;
            playerSelectedTwoAmmo = false;
            playerSelectedThreeAmmo = true;
            if (playerOwnedOneAmmo == true)
            {
                textSelectOneAmmo.text = "Select";
            }
            if (playerOwnedTwoAmmo == true)
            {
                textSelectTwoAmmo.text = "Select";
            }
        }
        else if (MoneyManager.money >= 6000 && levelNum >= 10)
        {
            PlayerPrefs.SetInt("playerSelectedAmmo", 3);
            PlayerPrefs.Save();
            MoneyManager.money = MoneyManager.money - 6000;
            PlayerPrefs.SetInt("moneyPref", MoneyManager.money);
            PlayerPrefs.Save();
            textSelectThreeAmmo.text = "Selected";
            playerOwnedThreeAmmo = true;
            playerSelectedOneAmmo = false;
            playerSelectedTwoAmmo = false;
            playerSelectedThreeAmmo = true;
            if (playerOwnedOneAmmo == true)
            {
                textSelectOneAmmo.text = "Select";
            }
            if (playerOwnedTwoAmmo == true)
            {
                textSelectTwoAmmo.text = "Select";
            }
        }
    }

    /// <summary>
    /// Moves the background pages forward, wrapping from five to one, using the same
    /// first-active-page rule as the other carousels.
    /// </summary>
    public void MoveScreenRight2()
    {
        if (bgSelectOne.activeSelf == true)
        {
            bgSelectOne.SetActive(false);
            bgSelectTwo.SetActive(true);
        }
        else if (bgSelectTwo.activeSelf == true)
        {
            bgSelectTwo.SetActive(false);
            bgSelectThree.SetActive(true);
        }
        else if (bgSelectThree.activeSelf == true)
        {
            bgSelectThree.SetActive(false);
            bgSelectFour.SetActive(true);
        }
        else if (bgSelectFour.activeSelf == true)
        {
            bgSelectFour.SetActive(false);
            bgSelectFive.SetActive(true);
        }
        else if (bgSelectFive.activeSelf == true)
        {
            bgSelectFive.SetActive(false);
            bgSelectOne.SetActive(true);
        }
    }

    /// <summary>
    /// Moves the background pages back, wrapping from one to five.
    /// </summary>
    public void MoveScreenLeft2()
    {
        if (bgSelectOne.activeSelf == true)
        {
            bgSelectOne.SetActive(false);
            bgSelectFive.SetActive(true);
        }
        else if (bgSelectTwo.activeSelf == true)
        {
            bgSelectTwo.SetActive(false);
            bgSelectOne.SetActive(true);
        }
        else if (bgSelectThree.activeSelf == true)
        {
            bgSelectThree.SetActive(false);
            bgSelectTwo.SetActive(true);
        }
        else if (bgSelectFour.activeSelf == true)
        {
            bgSelectFour.SetActive(false);
            bgSelectThree.SetActive(true);
        }
        else if (bgSelectFive.activeSelf == true)
        {
            bgSelectFive.SetActive(false);
            bgSelectFour.SetActive(true);
        }
    }
    /// <summary>
    /// Selects background two if it is owned. Otherwise it buys it for 1000 coins; unlike rockets
    /// and ammo, backgrounds have no level requirement. For example, 1000 coins leaves 0. The
    /// labels written here stay, because Update never refreshes background labels.
    /// </summary>
    public void selectBG2()
    {
        if (playerOwnedTwoBG == true)
        {
            PlayerPrefs.SetInt("playerSelectedBG", 2);
            PlayerPrefs.Save();
            textSelectTwoBG.text = "Selected";
            playerSelectedOneBG = false;
            playerSelectedTwoBG = true;
            playerSelectedThreeBG = false;
            playerSelectedFourBG = false;
            playerSelectedFiveBG = false;
            if (playerOwnedOneBG == true)
            {
                textSelectOneBG.text = "Select";
            }
            if (playerOwnedThreeBG == true)
            {
                textSelectThreeBG.text = "Select";
            }
            if (playerOwnedFourBG == true)
            {
                textSelectFourBG.text = "Select";
            }
            if (playerOwnedFiveBG == true)
            {
                textSelectFiveBG.text = "Select";
            }
        }
        else if (MoneyManager.money >= 1000)
        {
            PlayerPrefs.SetInt("playerSelectedBG", 2);
            PlayerPrefs.Save();
            MoneyManager.money = MoneyManager.money - 1000;
            PlayerPrefs.SetInt("moneyPref", MoneyManager.money);
            PlayerPrefs.Save();
            textSelectTwoBG.text = "Selected";
            playerOwnedTwoBG = true;
            playerSelectedOneBG = false;
            playerSelectedTwoBG = true;
            playerSelectedThreeBG = false;
            playerSelectedFourBG = false;
            playerSelectedFiveBG = false;
            if (playerOwnedOneBG == true)
            {
                textSelectOneBG.text = "Select";
            }
            if (playerOwnedThreeBG == true)
            {
                textSelectThreeBG.text = "Select";
            }
            if (playerOwnedFourBG == true)
            {
                textSelectFourBG.text = "Select";
            }
            if (playerOwnedFiveBG == true)
            {
                textSelectFiveBG.text = "Select";
            }
        }
    }

    /// <summary>
    /// Has no purchase branch; background one is selected only when playerOwnedOneBG is already
    /// true, and this class never sets that flag.
    /// </summary>
    public void selectBG1()
    {
        if (playerOwnedOneBG == true)
        {
            PlayerPrefs.SetInt("playerSelectedBG", 1);
            PlayerPrefs.Save();
            textSelectOneBG.text = "Selected";
            playerSelectedOneBG = true;
            playerSelectedTwoBG = false;
            playerSelectedThreeBG = false;
            playerSelectedFourBG = false;
            playerSelectedFiveBG = false;
            if (playerOwnedTwoBG == true)
            {
                textSelectTwoBG.text = "Select";
            }
            if (playerOwnedThreeBG == true)
            {
                textSelectThreeBG.text = "Select";
            }
            if (playerOwnedFourBG == true)
            {
                textSelectFourBG.text = "Select";
            }
            if (playerOwnedFiveBG == true)
            {
                textSelectFiveBG.text = "Select";
            }
        }
    }

    /// <summary>
    /// Same flow as selectBG2 for background three, at the same flat price of 1000 coins.
    /// </summary>
    public void selectBG3()
    {
        if (playerOwnedThreeBG == true)
        {
            PlayerPrefs.SetInt("playerSelectedBG", 3);
            PlayerPrefs.Save();
            textSelectThreeBG.text = "Selected";
            playerSelectedOneBG = false;
            playerSelectedTwoBG = false;
            playerSelectedThreeBG = true;
            playerSelectedFourBG = false;
            playerSelectedFiveBG = false;
            if (playerOwnedOneBG == true)
            {
                textSelectOneBG.text = "Select";
            }
            if (playerOwnedTwoBG == true)
            {
                textSelectTwoBG.text = "Select";
            }
            if (playerOwnedFourBG == true)
            {
                textSelectFourBG.text = "Select";
            }
            if (playerOwnedFiveBG == true)
            {
                textSelectFiveBG.text = "Select";
            }
        }
        else if (MoneyManager.money >= 1000)
        {
            PlayerPrefs.SetInt("playerSelectedBG", 3);
            PlayerPrefs.Save();
            MoneyManager.money = MoneyManager.money - 1000;
            PlayerPrefs.SetInt("moneyPref", MoneyManager.money);
            PlayerPrefs.Save();
            textSelectThreeBG.text = "Selected";
            playerOwnedThreeBG = true;
            playerSelectedOneBG = false;
            playerSelectedTwoBG = false;
            playerSelectedThreeBG = true;
            playerSelectedFourBG = false;
            playerSelectedFiveBG = false;
            if (playerOwnedOneBG == true)
            {
                textSelectOneBG.text = "Select";
            }
            if (playerOwnedTwoBG == true)
            {
                textSelectTwoBG.text = "Select";
            }
            if (playerOwnedFourBG == true)
            {
                textSelectFourBG.text = "Select";
            }
            if (playerOwnedFiveBG == true)
            {
                textSelectFiveBG.text = "Select";
            }
        }
    }

    /// <summary>
    /// Same flow as selectBG2 for background four, at the same flat price of 1000 coins.
    /// </summary>
    public void selectBG4()
    {
        if (playerOwnedFourBG == true)
        {
            PlayerPrefs.SetInt("playerSelectedBG", 4);
            PlayerPrefs.Save();
            textSelectFourBG.text = "Selected";
            playerSelectedOneBG = false;
            playerSelectedTwoBG = false;
            playerSelectedThreeBG = false;
            playerSelectedFourBG = true;
            playerSelectedFiveBG = false;
            if (playerOwnedOneBG == true)
            {
                textSelectOneBG.text = "Select";
            }
            if (playerOwnedTwoBG == true)
            {
                textSelectTwoBG.text = "Select";
            }
            if (playerOwnedThreeBG == true)
            {
                textSelectThreeBG.text = "Select";
            }
            if (playerOwnedFiveBG == true)
            {
                textSelectFiveBG.text = "Select";
            }
        }
        else if (MoneyManager.money >= 1000)
        {
            PlayerPrefs.SetInt("playerSelectedBG", 4);
            PlayerPrefs.Save();
            MoneyManager.money = MoneyManager.money - 1000;
            PlayerPrefs.SetInt("moneyPref", MoneyManager.money);
            PlayerPrefs.Save();
            textSelectFourBG.text = "Selected";
            playerOwnedFourBG = true;
            playerSelectedOneBG = false;
            playerSelectedTwoBG = false;
            playerSelectedThreeBG = false;
            playerSelectedFourBG = true;
            playerSelectedFiveBG = false;
            if (playerOwnedOneBG == true)
            {
                textSelectOneBG.text = "Select";
            }
            if (playerOwnedTwoBG == true)
            {
                textSelectTwoBG.text = "Select";
            }
            if (playerOwnedThreeBG == true)
            {
                textSelectThreeBG.text = "Select";
            }
            if (playerOwnedFiveBG == true)
            {
                textSelectFiveBG.text = "Select";
            }
        }
    }

    /// <summary>
    /// Same flow as selectBG2 for background five. Buying costs 1000 coins and stores 5 under
    /// playerSelectedBG.
    /// </summary>
    public void selectBG5()
    {
        if (playerOwnedFiveBG == true)
        {
            PlayerPrefs.SetInt("playerSelectedBG", 5);
            PlayerPrefs.Save();
            textSelectFiveBG.text = "Selected";
            playerSelectedOneBG = false;
            playerSelectedTwoBG = false;
            playerSelectedThreeBG = false;
            playerSelectedFourBG = false;
            playerSelectedFiveBG = true;
            if (playerOwnedOneBG == true)
            {
                textSelectOneBG.text = "Select";
            }
            if (playerOwnedTwoBG == true)
            {
                textSelectTwoBG.text = "Select";
            }
            if (playerOwnedThreeBG == true)
            {
                textSelectThreeBG.text = "Select";
            }
            if (playerOwnedFourBG == true)
            {
                textSelectFourBG.text = "Select";
            }
        }
        else if (MoneyManager.money >= 1000)
        {
            PlayerPrefs.SetInt("playerSelectedBG", 5);
            PlayerPrefs.Save();
            MoneyManager.money = MoneyManager.money - 1000;
            PlayerPrefs.SetInt("moneyPref", MoneyManager.money);
            PlayerPrefs.Save();
            textSelectFiveBG.text = "Selected";
            playerOwnedFiveBG = true;
            playerSelectedOneBG = false;
            playerSelectedTwoBG = false;
            playerSelectedThreeBG = false;
            playerSelectedFourBG = false;
            playerSelectedFiveBG = true;
            if (playerOwnedOneBG == true)
            {
                textSelectOneBG.text = "Select";
            }
            if (playerOwnedTwoBG == true)
            {
                textSelectTwoBG.text = "Select";
            }
            if (playerOwnedThreeBG == true)
            {
                textSelectThreeBG.text = "Select";
            }
            if (playerOwnedFourBG == true)
            {
                textSelectFourBG.text = "Select";
            }
        }
    }
}
