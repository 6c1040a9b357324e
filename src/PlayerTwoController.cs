/*
 * Runs the computer-controlled enemy rocket, which fires on a fixed timer instead of reading a
 * joystick. The static gameOn flag gates the firing loop, and Player22DEx.endGame clears it when
 * the player's rocket dies. Trigger hits lower a float health of 5 shown by ten hearts. At zero,
 * endGame shows the end menu and records coins, XP, win or loss counts and the streak shared
 * through Player22DEx.winStreak in PlayerPrefs. A fully watched rewarded ad adds 75 coins.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class PlayerTwoController : MonoBehaviour
{
    public float moveSpeed = 8f;
    public Rigidbody2D rb;

    public AudioSource gameEnd;
    public AudioSource shoot;

    /// <summary>
    /// Ten hearts at 0.5 each; thresholds from 4.5 down to 0 hide heartOne to heartTen in turn.
    /// </summary>
    public float health = 5;
    public GameObject heartOne;
    public GameObject heartTwo;
    public GameObject heartThree;
    public GameObject heartFour;
    public GameObject heartFive;
    public GameObject heartSix;
    public GameObject heartSeven;
    public GameObject heartEight;
    public GameObject heartNine;
    public GameObject heartTen;

    public GameObject UI1;
    public GameObject UI2;
    public GameObject UI3;
    public GameObject UI4;
    public GameObject UI5;
    public GameObject UI6;
    public GameObject UI7;
    public GameObject UI8;
    public GameObject UI9;

    public GameObject endMenu;
    public Text win;

    public float fireRate1 = 5f;
    private float nextFire1 = 2f;

    public float fireRate2 = 5f;
    /// <summary>
    /// Starts at 2, so the firing timer first trips once Time.time passes 2.
    /// </summary>
    private float nextFire2 = 2f;

    public GameObject playerOne;
    public GameObject playerTwo;

    public Sprite rocketOne;
    public Sprite rocketTwo;
    public Sprite rocketThree;
    public Sprite rocketFour;
    public Sprite rocketFive;

    public Fire1 fire;

    public Text coinText;

    /// <summary>
    /// Static, so Player22DEx can stop the firing loop without a reference; Start sets it true
    /// again.
    /// </summary>
    public static bool gameOn;
    /// <summary>
    /// Stays false until the first timer tick, so that tick only arms the loop and fires nothing.
    /// </summary>
    bool go = false;

    public Camera cam;

    public Text xpText;

    public string nameN;
    public string nameB;
    public string nameP;

    public Text winStreakText;

    void Start()
    {
        gameOn = true;

        rb.freezeRotation = true;

        // rnd is 0..99, giving a 16 in 100 chance of the interstitial when it is ready and "adInt"
        // is absent.
        int rnd = Random.Range(0, 100);

        if (rnd <= 15)
        {
            if (Advertisement.IsReady("video") && !PlayerPrefs.HasKey("adInt"))
            {
                Advertisement.Show("video");
            }
        }
    }

    void Update()
    {
        // Fires only when the timer has run out, no ad is on screen and the match is on. Trace:
        // just past 2 s, nextFire2 becomes about 7 and go is set; the first laser leaves after 7
        // s, then one every 5 seconds.
        if (Time.time > nextFire2 && !Advertisement.isShowing && gameOn == true)
        {
            nextFire2 = Time.time + fireRate2;
            if (go == true)
                fire.FireLaser();
            go = true;
        }
    }

    void OnTriggerEnter2D(Collider2D col)
    {
        // Destroy waits for the end of the frame; a rocket already at zero health takes no more hits.
        if (health <= 0)
            return;
        // nameN costs 1, nameB 0.5, nameP 1.5; other tags cost nothing, but the heart checks still
        // run.
        if (col.tag == nameN)
        {
            health -= 1;
        }
        else if (col.tag == nameB)
        {
            health -= 0.5f;
        }
        else if (col.tag == nameP)
        {
            health -= 1.5f;
        }

        // endGame runs before the thresholds, but Destroy is deferred, so lower hearts are still
        // hidden. One nameP hit can clear three, e.g. 5 to 3.5 hides heartOne to heartThree.
        if (health <= 0)
        {
            heartTen.SetActive(false);
            endGame();
        }

        if (health <= 4.5)
        {
            heartOne.SetActive(false);
        }
        
        if (health <= 4)
        {
            heartTwo.SetActive(false);
        }

        if (health <= 3.5)
        {
            heartThree.SetActive(false);
        }

        if (health <= 3)
        {
            heartFour.SetActive(false);
        }

        if (health <= 2.5)
        {
            heartFive.SetActive(false);
        }

        if (health <= 2)
        {
            heartSix.SetActive(false);
        }

        if (health <= 1.5)
        {
            heartSeven.SetActive(false);
        }

        if (health <= 1)
        {
            heartEight.SetActive(false);
        }

        if (health <= 0.5)
        {
            heartNine.SetActive(false);
        }
    }


    /// <summary>
    /// Called once health reaches zero; the object named "PlayerOne" dying counts as the player's
    /// loss, any other name as a win.
    /// </summary>
    void endGame()
    {
        gameEnd.Play();
        // Deferred until after this frame, which also ends this object's Update and so its firing.
        Destroy(gameObject);

        UI1.SetActive(false);
        UI2.SetActive(false);
        UI3.SetActive(false);
        UI4.SetActive(false);
        UI5.SetActive(false);
        UI6.SetActive(false);
        UI7.SetActive(false);
        UI8.SetActive(false);
        UI9.SetActive(false);

        endMenu.SetActive(true);
        // Loss: 30 coins, one more loss, 15 to 29 XP and the streak set to 0.
        if (gameObject.name == "PlayerOne")
        {
            win.text = "Enemy wins!";
            MoneyManager.money += 30;
            coinText.text = "+30 Coins!";

            PlayerPrefs.SetInt("moneyPref", MoneyManager.money);
            PlayerPrefs.Save();

            MainMenu.totCoinNum += 30;
            PlayerPrefs.SetInt("totCoin", MainMenu.totCoinNum);
            PlayerPrefs.Save();

            MainMenu.lossNum += 1;
            PlayerPrefs.SetInt("totLoss", MainMenu.lossNum);
            PlayerPrefs.Save();

            int rndXP = Random.Range(15, 30);
            MainMenu.xp += rndXP;
            PlayerPrefs.SetInt("xp", MainMenu.xp);
            PlayerPrefs.Save();
            xpText.text = "+" + rndXP + " XP!";

            // The streak lives in Player22DEx's static field, so both scripts keep one count.
            Player22DEx.winStreak = 0;
            PlayerPrefs.SetInt("winStreak", Player22DEx.winStreak);
            PlayerPrefs.Save();
            winStreakText.text = "Win Streak: " + Player22DEx.winStreak;

            if(Player22DEx.winStreak > MainMenu.winStreakMM)
            {
                MainMenu.winStreakMM = Player22DEx.winStreak;
                PlayerPrefs.SetInt("highWinStreak", MainMenu.winStreakMM);
                PlayerPrefs.Save();
            }

        }
        else
        {
            // Win: 50 coins, one more win, 30 to 49 XP (the int Random.Range excludes the upper
            // bound) and the streak plus one.
            win.text = "You win!";
            MoneyManager.money += 50;
            coinText.text = "+50 Coins!";

            PlayerPrefs.SetInt("moneyPref", MoneyManager.money);
            PlayerPrefs.Save();

            MainMenu.totCoinNum += 50;
            PlayerPrefs.SetInt("totCoin", MainMenu.totCoinNum);
            PlayerPrefs.Save();

            MainMenu.winNum += 1;
            PlayerPrefs.SetInt("totWin", MainMenu.winNum);
            PlayerPrefs.Save();

            int rndXP = Random.Range(30, 50);
            MainMenu.xp += rndXP;
            PlayerPrefs.SetInt("xp", MainMenu.xp);
            PlayerPrefs.Save();
            xpText.text = "+" + rndXP + " XP!";

            Player22DEx.winStreak += 1;
            PlayerPrefs.SetInt("winStreak", Player22DEx.winStreak);
            PlayerPrefs.Save();
            winStreakText.text = "Win Streak: " + Player22DEx.winStreak;
            
            // E.g. a streak of 5 against a stored best of 4 writes 5 to MainMenu.winStreakMM and
            // to "highWinStreak".
            if (Player22DEx.winStreak > MainMenu.winStreakMM)
            {
                MainMenu.winStreakMM = Player22DEx.winStreak;
                PlayerPrefs.SetInt("highWinStreak", MainMenu.winStreakMM);
                PlayerPrefs.Save();
            }
        }
    }

    public void shootSound()
    {
    }

    public void rewardedVideo()
    {
        if (Advertisement.IsReady("rewardedVideo"))
        {
            // HandleAdResult runs when the rewarded ad closes.
            var options = new ShowOptions { resultCallback = HandleAdResult };
            Advertisement.Show("rewardedVideo", options);
        }
    }

    private void HandleAdResult(ShowResult result)
    {
        // Only a finished ad pays; the 75 coins go to both the balance and the lifetime total.
        if (result == ShowResult.Finished)
        {
            MoneyManager.money += 75;

            PlayerPrefs.SetInt("moneyPref", MoneyManager.money);
            PlayerPrefs.Save();

            MainMenu.totCoinNum += 75;
            PlayerPrefs.SetInt("totCoin", MainMenu.totCoinNum);
            PlayerPrefs.Save();
        }
    }
}
