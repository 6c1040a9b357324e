/*
 * Runs the same joystick rocket as Player22DEx for a match between two players, without the gameOn
 * flag or win streaks. Movement, skin, speed and the six-heart health bar work the same way. When
 * health reaches zero, endGame shows the end menu and names the other player as winner. It grants
 * the same 30 coins and 15 to 29 XP whichever player lost, saved to PlayerPrefs, and a fully
 * watched rewarded ad adds 75 coins.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class Player2DExample : MonoBehaviour
{
    public Joystick joystick;

    public float moveSpeed = 8f;
    public Rigidbody2D rb;

    public AudioSource gameEnd;
    public AudioSource shoot;

    /// <summary>
    /// Six hearts at 0.5 each; thresholds from 2.5 down to 0 hide heartOne to heartSix in turn.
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

    public Camera cam;

    public Text xpText;

    public string nameN;
    public string nameB;
    public string nameP;

    void Start()
    {
        // Rotation is frozen because movement goes through Translate rather than physics.
        rb.freezeRotation = true;

        // rnd is 0..99, so the interstitial check passes 16 times in 100, and only when the
        // "video" ad is ready and no "adInt" key is stored.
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
        // Local-space movement scaled by Time.deltaTime, so moveSpeed is in units per second.
        Vector3 movement = Vector3.right * joystick.Horizontal + Vector3.up * joystick.Vertical;
        if (movement != Vector3.zero)
        {
            transform.Translate(movement * moveSpeed * Time.deltaTime);
        }

        // The first true MainMenu flag picks the sprite, always applied to playerOne's renderer;
        // with none set it stays unchanged.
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

        // 0 to 3 maps to 3.5 + speedInt; other values keep the current moveSpeed.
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
        // Damage by tag: nameN 1, nameB 0.5, nameP 1.5; other tags cost nothing.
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

        // endGame runs first, but Destroy is deferred, so the cumulative thresholds below still
        // hide the remaining hearts; e.g. a nameP hit at 1.5 reaches 0 and hides all six.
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
    /// Ends the match when this player's health runs out.
    /// </summary>
    void endGame()
    {
        gameEnd.Play();
        // Takes effect after this frame, so the UI and reward code below still run.
        Destroy(gameObject);

        UI1.SetActive(false);
        UI2.SetActive(false);
        UI3.SetActive(false);
        UI4.SetActive(false);
        UI5.SetActive(false);

        UI9.SetActive(false);
        UI10.SetActive(false);
        UI11.SetActive(false);

        // UI6 to UI8 are switched off only if active; the end state matches the unconditional
        // calls above.
        if (UI6.activeSelf == true)
            UI6.SetActive(false);
        if (UI7.activeSelf == true)
            UI7.SetActive(false);
        if (UI8.activeSelf == true)
            UI8.SetActive(false);

        endMenu.SetActive(true);
        // The losing object's name picks the message: "PlayerOne" losing means player two won.
        if (gameObject.name == "PlayerOne")
        {
            win.text = "Player two wins!";
        }
        else
        {
            win.text = "Player one wins!";
        }

            // The reward is the same for either winner: 30 coins to the balance and lifetime
            // total, and 15 to 29 XP (the int Random.Range excludes 30), each saved at once.
            MoneyManager.money += 30;
            PlayerPrefs.SetInt("moneyPref", MoneyManager.money);
            PlayerPrefs.Save();

            MainMenu.totCoinNum += 30;
            PlayerPrefs.SetInt("totCoin", MainMenu.totCoinNum);
            PlayerPrefs.Save();

            int rndXP = Random.Range(15, 30);
            MainMenu.xp += rndXP;
            PlayerPrefs.SetInt("xp", MainMenu.xp);
            PlayerPrefs.Save();
            xpText.text = "+" + rndXP + " XP!";
    }

    public void shootSound()
    {
    }

    public void rewardedVideo()
    {
        if (Advertisement.IsReady("rewardedVideo"))
        {
            var options = new ShowOptions { resultCallback = HandleAdResult };
            Advertisement.Show("rewardedVideo", options);
        }
    }

    /// <summary>
    /// Only ShowResult.Finished pays 75 coins, added to both the balance and the lifetime total.
    /// </summary>
    private void HandleAdResult(ShowResult result)
    {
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
