/*
 * Drives a joystick-controlled rocket in a match against the rocket run by PlayerTwoController.
 * Each frame Update moves the transform, applies the skin chosen in MainMenu and maps
 * MainMenu.speedInt to a speed. Trigger hits lower a float health and hide heart objects. At zero
 * health endGame halts enemy firing through the static PlayerTwoController.gameOn, swaps the HUD
 * for the end menu, and writes coins, XP, win or loss counts and the static winStreak to
 * PlayerPrefs. Start may show an interstitial ad, and a fully watched rewarded ad adds 75 coins.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class Player22DEx : MonoBehaviour
{
    public Joystick joystick;

    public float moveSpeed = 8f;
    public Rigidbody2D rb;

    public AudioSource gameEnd;
    public AudioSource shoot;

    /// <summary>
    /// Starts at 3 and drops in half steps; each of the six hearts stands for 0.5 of it, and they
    /// are hidden in order as health falls to 2.5, 2, 1.5, 1, 0.5 and 0.
    /// </summary>
    public float health = 3;
    public GameObject heartOne;
    public GameObject heartTwo;
    public GameObject heartThree;
    public GameObject heartFour;
    public GameObject heartFive;
    public GameObject heartSix;

    public GameObject UI1;
    public GameObject UI2;
    public GameObject UI3;
    public GameObject UI4;
    public GameObject UI5;
    public GameObject UI6;
    public GameObject UI7;
    public GameObject UI8;
    public GameObject UI9;
    public GameObject UI10;
    public GameObject UI11;
    public GameObject UI12;
    public GameObject UI13;

    public GameObject endMenu;
    public Text win;

    public float fireRate1 = 1.25f;
    private float nextFire1 = 0f;

    public GameObject playerOne;
    public GameObject playerTwo;

    public Sprite rocketOne;
    public Sprite rocketTwo;
    public Sprite rocketThree;
    public Sprite rocketFour;
    public Sprite rocketFive;

    public Text coinText;

    public Camera cam;

    public Text xpText;

    public string nameN;
    public string nameB;
    public string nameP;

    /// <summary>
    /// Static, so it outlives this object and is shared with PlayerTwoController, which reads and
    /// writes the same field; every game end saves it under the "winStreak" PlayerPrefs key.
    /// </summary>
    public static int winStreak;

    public Text winStreakText;

    void Start()
    {
        // Re-enables the enemy's firing loop, which endGame switches off;
        // PlayerTwoController.Start sets the same flag.
        PlayerTwoController.gameOn = true;
        // Keeps physics contacts from spinning the rocket; movement goes through
        // transform.Translate, not through rb.
        rb.freezeRotation = true;

        // The int overload of Random.Range excludes the upper bound, so rnd is 0..99 and the check
        // below passes for 16 of the 100 values.
        int rnd = Random.Range(0, 100);

        if (rnd <= 15)
        {
            // The ad is skipped when it isn't loaded yet or when any value is stored under
            // "adInt".
            if (Advertisement.IsReady("video") && !PlayerPrefs.HasKey("adInt"))
            {
                Advertisement.Show("video");
            }
        }
    }

    void Update()
    {
        // Joystick axes map straight to x and y; Translate moves in local space, and scaling by
        // Time.deltaTime makes moveSpeed units per second at any frame rate.
        Vector3 movement = Vector3.right * joystick.Horizontal + Vector3.up * joystick.Vertical;
        if (movement != Vector3.zero)
        {
            transform.Translate(movement * moveSpeed * Time.deltaTime);
        }

        // Rechecked every frame; the first true flag wins, and with none set the sprite stays as
        // it is. The sprite always goes on playerOne's renderer, whichever object runs this.
        if (MainMenu.playerSelectedOne == true)
        {
            SpriteRenderer spriteRenderer = playerOne.GetComponent<SpriteRenderer>();
            spriteRenderer.sprite = rocketOne;
        }
        else if (MainMenu.playerSelectedTwo == true)
        {
            SpriteRenderer spriteRenderer = playerOne.GetComponent<SpriteRenderer>();
            spriteRenderer.sprite = rocketTwo;
        }
        else if (MainMenu.playerSelectedThree == true)
        {
            SpriteRenderer spriteRenderer = playerOne.GetComponent<SpriteRenderer>();
            spriteRenderer.sprite = rocketThree;
        }
        else if (MainMenu.playerSelectedFour == true)
        {
            SpriteRenderer spriteRenderer = playerOne.GetComponent<SpriteRenderer>();
            spriteRenderer.sprite = rocketFour;
        }
        else if (MainMenu.playerSelectedFive == true)
        {
            SpriteRenderer spriteRenderer = playerOne.GetComponent<SpriteRenderer>();
            spriteRenderer.sprite = rocketFive;
        }

        // speedInt 0 to 3 maps to 3.5 + speedInt units per second, e.g. 2 gives 5.5; any other
        // value leaves moveSpeed unchanged, at 8 if never set.
        if (MainMenu.speedInt == 0)
            moveSpeed = 3.5f;
        else if (MainMenu.speedInt == 1)
            moveSpeed = 4.5f;
        else if (MainMenu.speedInt == 2)
            moveSpeed = 5.5f;
        else if (MainMenu.speedInt == 3)
            moveSpeed = 6.5f;
    }

    void OnTriggerEnter2D(Collider2D col)
    {
        // Destroy waits for the end of the frame; a rocket already at zero health takes no more hits.
        if (health <= 0)
            return;
        // Only three tags deal damage: nameN 1, nameB 0.5, nameP 1.5. Any other trigger leaves
        // health alone, but the heart checks below still run.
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

        // The thresholds are cumulative, so one hit can hide several hearts, e.g. a nameP hit at 3
        // leaves 1.5 and hides heartOne to heartThree; since Destroy is deferred, the checks after
        // endGame still run.
        if (health <= 0)
        {
            heartSix.SetActive(false);
            endGame();
        }

        if (health <= 2.5)
        {
            heartOne.SetActive(false);
        }

        if (health <= 2)
        {
            heartTwo.SetActive(false);
        }

        if (health <= 1.5)
        {
            heartThree.SetActive(false);
        }

        if (health <= 1)
        {
            heartFour.SetActive(false);
        }

        if (health <= 0.5)
        {
            heartFive.SetActive(false);
        }
    }


    /// <summary>
    /// Ends the match from this rocket's side: the object named "PlayerOne" dying counts as a
    /// defeat, any other name as a victory.
    /// </summary>
    void endGame()
    {
        // Stops PlayerTwoController's firing loop, which checks this flag every frame.
        PlayerTwoController.gameOn = false;
        gameEnd.Play();
        // Destroy takes effect after the current frame, so the rest of this method still runs on
        // this object.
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
        UI10.SetActive(false);
        UI11.SetActive(false);
        UI12.SetActive(false);
        UI13.SetActive(false);

        endMenu.SetActive(true);
        // Loss branch: 30 coins, one more loss, 15 to 29 XP and the win streak reset to 0.
        if (gameObject.name == "PlayerOne")
        {
            win.text = "Enemy wins!";
            MoneyManager.money += 30;
            coinText.text = "+30 Coins!";

            // Each counter is written to its own PlayerPrefs key and saved straight away.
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

            winStreak = 0;
            PlayerPrefs.SetInt("winStreak", winStreak);
            PlayerPrefs.Save();
            winStreakText.text = "Win Streak: " + winStreak;

            if (winStreak > MainMenu.winStreakMM)
            {
                MainMenu.winStreakMM = winStreak;
                PlayerPrefs.SetInt("highWinStreak", MainMenu.winStreakMM);
                PlayerPrefs.Save();
            }
        }
        else
        {
            // Win branch: 50 coins, one more win, 30 to 49 XP (the int Random.Range excludes 50)
            // and the streak raised by one.
            win.text = "You win!";
            coinText.text = "+50 Coins!";
            MoneyManager.money += 50;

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

            winStreak += 1;
            PlayerPrefs.SetInt("winStreak", winStreak);
            PlayerPrefs.Save();
            winStreakText.text = "Win Streak: " + winStreak;

            // A new best streak is copied into MainMenu.winStreakMM and saved under
            // "highWinStreak"; e.g. streak 4 against a best of 3 stores 4.
            if (winStreak > MainMenu.winStreakMM)
            {
                MainMenu.winStreakMM = winStreak;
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
        // Only a fully watched ad pays; Skipped or Failed results grant nothing. The 75 coins go
        // both to the spendable balance and to the lifetime total.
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
