/*
 * Each method drives the running game through GameTest's Run, typing the lines a player's taps
 * would cause, then reads the screen with show, the saved prefs or the game's static fields. Most
 * methods start from the fresh program that GameTest's constructor makes. Some restart with Start
 * and saved values so that a level, coins or owned items are in place before the menu loads. One
 * boost pays 100 xp or 100 coins, so the coin and xp counts in the assertions can be traced back
 * to the calls made.
 */
using System.Linq;
using StandIn;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

/// <summary>One short test for each job of the game, from the menu or the match.</summary>
public class JobTests : GameTest
{
    /// <summary>A store on which every purchase completes; only tests hand it to IAPManager.</summary>
    class PayingStore : IStoreController
    {
        /// <summary>
        /// The purchase completes on the same call, so a buy call credits its reward before Run
        /// returns and the next assertion already sees it.
        /// </summary>
        public void InitiatePurchase(string productId) =>
            IAPManager.Instance.ProcessPurchase(new PurchaseEventArgs(new Product(new ProductDefinition(productId))));
    }

    [Fact]
    public void BootRestoresWhatTheFirstStartSaved()
    {
        // Twelve boosts give 1200 coins, and the second background costs 1000 of them, which is
        // why 200 are left after the restart.
        Run(Times(12, "call MainMenu moneyBoost"));
        Run("call MainMenu selectBG2", "call MainMenu VibrateOn", "call MainMenu LowQuality");
        // The restart reads back the coins, background, vibration and low quality that the first
        // run saved; with vibration on, the off button is shown and the on button hidden.
        Start();
        Assert.StartsWith("scene MainMenu, quality 0,", Run("show"));
        AssertShows("MainMenu.coinText", "text \"200 Coins\"");
        AssertShows("MainMenu.textSelectTwoBG", "text \"Selected\"");
        AssertShows("Background", "sprite bg2");
        Assert.NotNull(Shown("MainMenu.offButton"));
        Assert.Null(Shown("MainMenu.onButton"));
    }

    [Fact]
    public void XpRaisesTheLevel()
    {
        // Three boosts give 300 xp. Level 1 needs 100 and level 2 needs 300, so the player ends at
        // level 3 with 650 as the next need, both on screen and in the prefs.
        Run(Times(3, "call MainMenu xpBoost"));
        AssertShows("MainMenu.levelNumText", "text \"3\"");
        AssertShows("MainMenu.levelProgressNumText", "text \"300 / 650\"");
        Assert.Equal(3, PlayerPrefs.GetInt("levelNum"));
        Assert.Equal(650, PlayerPrefs.GetInt("xpNeed"));
    }

    [Fact]
    public void MenuShowsTheStats()
    {
        // At level 2 the third rocket's label is empty while the second shows its price, and speed
        // step 2 asks for level 9 with the second speed box shown. The text named totShotText
        // shows the saved highWinStreak of 3.
        Start(("moneyPref", 1234), ("totCoin", 5000), ("totWin", 4), ("totLoss", 2), ("highWinStreak", 3),
            ("levelNum", 2), ("xp", 150), ("xpNeed", 300), ("speedNum", 2));
        AssertShows("MainMenu.coinText", "text \"1234 Coins\"");
        AssertShows("MainMenu.levelNumText", "text \"2\"");
        AssertShows("MainMenu.levelProgressNumText", "text \"150 / 300\"");
        AssertShows("MainMenu.winLossText", "text \"4 - 2\"");
        AssertShows("MainMenu.totCoinText", "text \"5000\"");
        AssertShows("MainMenu.totShotText", "text \"3\"");
        AssertShows("MainMenu.textSelectTwo", "text \"500 Coins\"");
        AssertShows("MainMenu.textSelectThree", "text \"\"");
        AssertShows("MainMenu.speedPriceText", "text \"Need Lvl 9\"");
        AssertShows("MainMenu.firePriceText", "text \"500 Coins\"");
        Assert.NotNull(Shown("MainMenu.FBox2"));
        Assert.Null(Shown("MainMenu.FBox3"));
    }

    [Fact]
    public void SettingsAreSavedAndRestored()
    {
        // A fresh start has quality 1 and volume 1; the three settings changed next are expected
        // back after the restart.
        Assert.StartsWith("scene MainMenu, quality 1, volume 1", Run("show"));
        Run("call MainMenu HighQuality", "slider MainMenu.slider 0.25", "call MainMenu VibrateOn");
        Start();
        Assert.StartsWith("scene MainMenu, quality 2, volume 0.25", Run("show"));
        AssertShows("MainMenu.slider", "slider 0.25");
        // Vibration survives the restart, so a shot in the new match prints vibrate.
        Assert.Contains("vibrate", Run("call ButtonManager retry2", "call PlayerOne FireLaser"));
    }

    [Fact]
    public void RocketShopBuysAndTheMatchShowsTheRocket()
    {
        // 600 coins at level 2 pay for the 500-coin second rocket and leave the 100 checked below.
        Start(("levelNum", 2), ("xp", 100), ("xpNeed", 300), ("moneyPref", 600));
        // Five moves right bring the first rocket back on screen, and one move left then shows the
        // fifth, so the rocket screens turn in a ring.
        Run(Times(5, "call MainMenu MoveScreenRight"));
        Assert.NotNull(Shown("MainMenu.playerSelectOne"));
        Run("call MainMenu MoveScreenLeft");
        Assert.NotNull(Shown("MainMenu.playerSelectFive"));
        Run("call MainMenu selectRocket2");
        AssertShows("MainMenu.textSelectTwo", "text \"Selected\"");
        AssertShows("MainMenu.textSelectOne", "text \"Select\"");
        AssertShows("MainMenu.coinText", "text \"100 Coins\"");
        Assert.Equal(2, PlayerPrefs.GetInt("playerSelected"));
        // The match started by retry2 reads playerSelected and draws the second rocket's sprite.
        Run("call ButtonManager retry2");
        AssertShows("PlayerOne", "sprite rocketTwo");
    }

    [Fact]
    public void AmmoShopBuysAndTheShotFollows()
    {
        // 2000 coins are exactly the second ammo's price, hence 0 left; level 5 is set so that the
        // level need does not block the buy.
        Start(("levelNum", 5), ("xp", 1000), ("xpNeed", 1450), ("moneyPref", 2000));
        Run(Times(3, "call MainMenu MoveScreenRight1"));
        Assert.NotNull(Shown("MainMenu.ammoSelectOne"));
        Run("call MainMenu selectAmmo2");
        AssertShows("MainMenu.textSelectTwoAmmo", "text \"Selected\"");
        AssertShows("MainMenu.coinText", "text \"0 Coins\"");
        // With the second ammo selected, a shot spawns a PowerLaser clone and no plain Laser.
        Run("call ButtonManager retry2", "call PlayerOne FireLaser");
        Assert.Equal(1, Count("PowerLaser(Clone)"));
        Assert.Equal(0, Count("Laser(Clone)"));
    }

    [Fact]
    public void BackgroundShopShowsTheBackgroundInMenuAndMatch()
    {
        // Ten boosts give 1000 coins, the third background's full price.
        Run(Times(10, "call MainMenu moneyBoost"));
        // One move left from the first background screen shows the fifth, the same ring as the
        // rocket screens.
        Run("call MainMenu MoveScreenLeft2");
        Assert.NotNull(Shown("MainMenu.bgSelectFive"));
        Run("call MainMenu selectBG3");
        AssertShows("Background", "sprite bg3");
        AssertShows("MainMenu.coinText", "text \"0 Coins\"");
        // The background bought in the menu stays in the single-player match.
        Run("call ButtonManager retry2");
        AssertShows("Background", "sprite bg3");
    }

    [Fact]
    public void UpgradesChangeSpeedAndCooldown()
    {
        // 1000 coins pay for one speed step and one fire-rate step of 500 each; the next speed
        // step then asks for level 5.
        Start(("levelNum", 2), ("xp", 100), ("xpNeed", 300), ("moneyPref", 1000));
        Run("call MainMenu upSpeed", "call MainMenu upFire");
        Assert.NotNull(Shown("MainMenu.FBox1"));
        Assert.NotNull(Shown("MainMenu.FBox11"));
        AssertShows("MainMenu.speedPriceText", "text \"Need Lvl 5\"");
        AssertShows("MainMenu.coinText", "text \"0 Coins\"");
        // Holding the joystick at 250 150 for one second moves the rocket 4.5 units right at the
        // first speed step.
        Run("call ButtonManager retry2", "down Joystick 250 150");
        float x = Find("PlayerOne").transform.position.x;
        Run("wait 1");
        Assert.Equal(4.5, Find("PlayerOne").transform.position.x - x, 2);
        // Two lasers fired 1.5 seconds apart show that the upgraded cooldown is at most 1.5
        // seconds.
        Run("call PlayerOne FireLaser", "wait 1.5", "call PlayerOne FireLaser");
        Assert.Equal(2, Count("Laser(Clone)"));
    }

    [Fact]
    public void BoostsGiveXpAndCoins()
    {
        // One boost of each kind gives 100 xp and 100 coins.
        Run("call MainMenu xpBoost", "call MainMenu moneyBoost");
        AssertShows("MainMenu.coinText", "text \"100 Coins\"");
        Assert.Equal(100, PlayerPrefs.GetInt("xp"));
        Assert.Equal(100, PlayerPrefs.GetInt("moneyPref"));
    }

    [Fact]
    public void TheStoreDeclinesAndNothingIsCredited()
    {
        // With no store handed to IAPManager, each of the five buys prints declined; splitting on
        // the word and subtracting one counts how often it appears.
        string printed = Run("call Shop buy500", "call Shop buy1250", "call Shop buy2000", "call Shop buy3500", "call Shop byNoAd");
        Assert.Equal(5, printed.Split("declined").Length - 1);
        AssertShows("MainMenu.coinText", "text \"0 Coins\"");
        // A declined buy creates neither the coin key nor the ad key.
        Assert.False(PlayerPrefs.HasKey("moneyPref"));
        Assert.False(PlayerPrefs.HasKey("adInt"));
    }

    [Fact]
    public void ACompletedPurchaseCreditsItsCoinsOrRemovesAds()
    {
        // Handing PayingStore to OnInitialized makes each later buy complete at once.
        IAPManager.Instance.OnInitialized(new PayingStore(), null);
        Run("call Shop buy1250");
        AssertShows("MainMenu.coinText", "text \"1250 Coins\"");
        Assert.Equal(1250, PlayerPrefs.GetInt("moneyPref"));
        // Once adInt exists, a hundred returns to the menu show no interstitial video.
        Run("call Shop byNoAd");
        Assert.True(PlayerPrefs.HasKey("adInt"));
        Assert.DoesNotContain("ad shown: video", Run(Times(100, "call ButtonManager menu")));
    }

    [Fact]
    public void AdsShowAndAWatchedVideoPays()
    {
        // A hundred menu loads are enough for at least one interstitial, printed as ad shown:
        // video.
        Assert.Contains("ad shown: video", Run(Times(100, "call ButtonManager menu")));
        Assert.Contains("ad shown: rewardedVideo", Run("call ButtonManager retry2", "call PlayerOne rewardedVideo"));
        // Show reports Finished at once, so the 75-coin reward is already paid when the menu shows
        // it, and it also counts toward the total coins.
        Run("call ButtonManager menu");
        AssertShows("MainMenu.coinText", "text \"75 Coins\"");
        AssertShows("MainMenu.totCoinText", "text \"75\"");
    }

    [Fact]
    public void MenuButtonsMoveAndSound()
    {
        // PlayButton2 moves the menu animator to Menu1, and the later calls bring it back to Menu.
        Run("call PlayButton2 PlayGame1");
        AssertShows("MainMenu.anim", "animator Menu 0, Menu1 1");
        Run("call PlayButton PlayGame1", "call ButtonManager menu", "call MainMenu PlayGame");
        AssertShows("MainMenu.anim", "animator Menu 1, Menu1 0");
        Run("select ShopButton");
        Assert.NotNull(Shown("ShopPanel"));
        Assert.Contains("sound: MainMenu.click", Run("call MainMenu ClickNoise"));
        Assert.Contains("sound: ClickSound.sound", Run("call ClickSound playAudio"));
        // The Music object is kept and then compared by reference after three scene loads, so the
        // same instance must survive them.
        var music = Find("Music");
        Assert.Contains("scene GamePlay,", Run("call ButtonManager retry", "show"));
        Assert.Contains("scene GamePlaySingle,", Run("call ButtonManager retry2", "show"));
        Assert.Contains("scene MainMenu,", Run("call ButtonManager menu", "show"));
        Assert.Same(music, Find("Music"));
        Run("call MainMenu QuitGame");
        Assert.True(Engine.Quit);
    }

    [Fact]
    public void SinglePlayerMatchMovesShootsAndTakesHits()
    {
        // Vibration is turned on before the match, so the fire button's shot prints vibrate along
        // with the shoot sound and adds one to totShot.
        Run("call MainMenu VibrateOn", "call ButtonManager retry2");
        string shot = Run("down FireButton 0 0");
        Assert.Contains("sound: PlayerOne.shootSound", shot);
        Assert.Contains("vibrate", shot);
        Assert.Equal(1, PlayerPrefs.GetInt("totShot"));
        float laser = Y("Laser(Clone)");
        // Holding the joystick for a second moves the laser up and the rocket right, and the
        // hitbox follows the rocket to (2.25, -2.5).
        Run("down Joystick 250 150", "wait 1", "up Joystick");
        Assert.True(Y("Laser(Clone)") > laser);
        Assert.True(Find("PlayerOne").transform.position.x > 3.4);
        AssertShows("PlayerOneHitbox", "(2.25, -2.5)");
        // Pushing at 150 250 moves straight up, taking the hitbox from y -2.5 to -1.
        Run("down Joystick 150 250", "wait 1", "up Joystick");
        AssertShows("PlayerOneHitbox", "(2.25, -1)");
        // Seven seconds give the enemy time to fire, and its oldest laser falls over the next half
        // second.
        Run("wait 7");
        string enemyShot = EnemyShots().First().name;
        float fall = Y(enemyShot);
        Run("wait 0.5");
        Assert.True(Y(enemyShot) < fall);
        // One enemy hit hides the first heart and leaves the sixth.
        Run("hit PlayerOne " + enemyShot);
        Assert.Null(Shown("PlayerOne.heartOne"));
        Assert.NotNull(Shown("PlayerOne.heartSix"));
    }

    [Fact]
    public void TwoPlayerMatchEndsWithTheSurvivor()
    {
        // Player two's joystick at 830 1770 moves that rocket left past x -1.
        Run("call ButtonManager retry", "down JoystickTwo 830 1770", "wait 0.5", "up JoystickTwo");
        Assert.True(Find("PlayerTwo").transform.position.x < -1);
        // At 830 1870 the rocket moves up, bringing the hitbox to (-2.25, 4).
        Run("down JoystickTwo 830 1870", "wait 1", "up JoystickTwo");
        AssertShows("PlayerTwoHitbox", "(-2.25, 4)");
        // Three laser hits end player two; the 1.8-second waits let the cooldown pass before each
        // next shot.
        for (int shot = 0; shot < 3; shot++)
            Run("down FireButtonOne 0 0", "hit PlayerTwo Laser(Clone)", "wait 1.8");
        Assert.Null(Find("PlayerTwo"));
        AssertShows("PlayerOne.win", "text \"Player one wins!\"");
        Assert.NotNull(Shown("PlayerOne.endMenu"));
        Assert.Null(Shown("FireButtonOne"));
        // The two-player end pays 30 coins and 15 to 29 xp, but totWin stays 0.
        Assert.Equal(30, PlayerPrefs.GetInt("moneyPref"));
        Assert.InRange(PlayerPrefs.GetInt("xp"), 15, 29);
        Assert.Equal(0, PlayerPrefs.GetInt("totWin"));
    }

    [Fact]
    public void KeyboardMovesTheRocket()
    {
        // Full axis input moves the rocket 5 units per second: Horizontal 1 gives 5 right and
        // Vertical -0.5 gives 2.5 down over one second.
        Run("call ButtonManager retry2", "axis Horizontal 1", "axis Vertical -0.5");
        var start = Find("PlayerOne").transform.position;
        Run("wait 1");
        var end = Find("PlayerOne").transform.position;
        Assert.Equal(5, end.x - start.x, 2);
        Assert.Equal(-2.5, end.y - start.y, 2);
    }

    [Fact]
    public void AButtonIsPressedBetweenDownAndUp()
    {
        // The fire button reads pressed only between down and up.
        Run("call ButtonManager retry2", "down FireButton 0 0");
        AssertShows("FireButton", "pressed");
        Run("up FireButton");
        AssertShows("FireButton", "released");
    }
}
