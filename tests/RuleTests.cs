/*
 * Sets up edge cases with saved prefs and checks where the game's behaviour changes: too few coins
 * or too low a level, the last upgrade step, missing or present keys, the top level, the three
 * laser kinds and both ends of a single-player match. Each method restarts with Start where it
 * needs values in place before the menu loads, then runs lines and compares screen text, prefs and
 * static fields.
 */
using System.Collections.Generic;
using System.Linq;
using StandIn;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

/// <summary>The rules that the jobs rest on: gates, restores, thresholds, damage, guns and the ends of a match.</summary>
public class RuleTests : GameTest
{
    [Fact]
    public void ShopAndUpgradesNeedCoinsAndLevelAndChargeOnce()
    {
        // 499 coins are one short of the 500-coin price, so none of the four buys charges anything
        // and the second rocket still shows its price.
        Start(("levelNum", 2), ("xp", 100), ("xpNeed", 300), ("moneyPref", 499));
        Run("call MainMenu selectRocket2", "call MainMenu selectBG2", "call MainMenu upSpeed", "call MainMenu upFire");
        AssertShows("MainMenu.coinText", "text \"499 Coins\"");
        AssertShows("MainMenu.textSelectTwo", "text \"500 Coins\"");
        // Sixteen boosts add 1600, giving 2099; the third rocket and second ammo then charge
        // nothing, since level 2 is too low for them.
        Run(Times(16, "call MainMenu moneyBoost"));
        Run("call MainMenu selectRocket3", "call MainMenu selectAmmo2");
        AssertShows("MainMenu.coinText", "text \"2099 Coins\"");
        // Buying the second rocket costs 500, leaving 1599; choosing the first and then the second
        // again charges nothing more.
        Run("call MainMenu selectRocket2", "call MainMenu selectRocket1", "call MainMenu selectRocket2");
        AssertShows("MainMenu.coinText", "text \"1599 Coins\"");
        AssertShows("MainMenu.textSelectTwo", "text \"Selected\"");
        // Only the first upSpeed charges 500; the second is stopped by the level 5 need, so
        // speedNum stays 1.
        Run("call MainMenu upSpeed", "call MainMenu upSpeed");
        AssertShows("MainMenu.coinText", "text \"1099 Coins\"");
        AssertShows("MainMenu.speedPriceText", "text \"Need Lvl 5\"");
        Assert.Equal(1, PlayerPrefs.GetInt("speedNum"));
    }

    [Fact]
    public void UpgradesStopAtTheThirdStep()
    {
        // 13000 coins pay for exactly three speed steps and three fire-rate steps; the fourth call
        // of each leaves the coins at 0 and the Max text shown.
        Start(("levelNum", 9), ("xp", 5000), ("xpNeed", 5800), ("moneyPref", 13000));
        Run(Times(4, "call MainMenu upSpeed"));
        Run(Times(4, "call MainMenu upFire"));
        AssertShows("MainMenu.coinText", "text \"0 Coins\"");
        AssertShows("MainMenu.speedPriceText", "text \"Max Speed\"");
        AssertShows("MainMenu.firePriceText", "text \"Max Fire Rate\"");
        Assert.NotNull(Shown("MainMenu.FBox3"));
        Assert.NotNull(Shown("MainMenu.FBox33"));
    }

    [Fact]
    public void SetupRestoresEachKindOfSavedValue()
    {
        // One saved value for each kind: owned and selected items, vibration, quality, the ad key,
        // the top level, the level, the speed step, the streak and the shot count.
        Start(("playerOwnedThree", 1), ("playerSelected", 3), ("playerOwnedThreeAmmo", 1), ("playerSelectedAmmo", 3),
            ("playerOwnedFourBG", 1), ("playerSelectedBG", 4), ("vibrate", 1), ("qualityInt", 2), ("adInt", 0),
            ("maxLevel", 1), ("levelNum", 6), ("xp", 50), ("speedNum", 2), ("winStreak", 2), ("totShot", 7));
        Assert.StartsWith("scene MainMenu, quality 2,", Run("show"));
        AssertShows("MainMenu.textSelectThree", "text \"Selected\"");
        AssertShows("MainMenu.textSelectOne", "text \"Select\"");
        AssertShows("MainMenu.textSelectThreeAmmo", "text \"Selected\"");
        AssertShows("MainMenu.textSelectFourBG", "text \"Selected\"");
        AssertShows("Background", "sprite bg4");
        AssertShows("MainMenu.levelNumText", "text \"1\"");
        Assert.NotNull(Shown("MainMenu.offButton"));
        // The saved keys reach the static fields, and the second rocket, never saved as owned,
        // stays false.
        Assert.True(MainMenu.maxLevel);
        Assert.False(MainMenu.playerOwnedTwo);
        Assert.Equal(2, MainMenu.speedInt);
        Assert.Equal(2, Player22DEx.winStreak);
        Assert.Equal(7, MainMenu.totShotNum);
    }

    [Fact]
    public void MissingKeysGiveAFreshGameAtMediumQuality()
    {
        // With no keys at all, quality is 1, only the first rocket can be selected and the
        // background sits at the origin.
        Assert.StartsWith("scene MainMenu, quality 1,", Run("show"));
        AssertShows("MainMenu.textSelectOne", "text \"Select\"");
        AssertShows("MainMenu.textSelectTwo", "text \"\"");
        AssertShows("MainMenu.levelNumText", "text \"1\"");
        AssertShows("Background", "(0, 0)");
        Assert.NotNull(Shown("MainMenu.onButton"));
        Assert.Null(Shown("MainMenu.offButton"));
        // Low quality saves 0, which the restart reads back in place of the default 1.
        Run("call MainMenu LowQuality");
        Start();
        Assert.StartsWith("scene MainMenu, quality 0,", Run("show"));
    }

    [Fact]
    public void LevelsFollowTheThresholdsOneAFrameAndStopAt15()
    {
        // With 20000 xp, each wait 0 runs one frame, and the level rises one step in that frame,
        // so each entry records the next need.
        Start(("levelNum", 1), ("xp", 20000), ("xpNeed", 100));
        var needs = new List<int> { MainMenu.xpNeed };
        while (MainMenu.levelNum < 15)
        {
            Run("wait 0");
            needs.Add(MainMenu.xpNeed);
        }
        // The need stops at 20000 once level 15 is reached, so the last two entries repeat.
        Assert.Equal(new[] { 650, 980, 1450, 2200, 3250, 4500, 5800, 7900, 10000, 13500, 17500, 20000, 20000 }, needs);
        // At level 15 a boost adds no xp: xp stays 20000, and the maxLevel key is saved with level
        // 15.
        Run("call MainMenu xpBoost", "wait 0.1");
        Assert.Equal(15, MainMenu.levelNum);
        Assert.Equal(20000, MainMenu.xp);
        Assert.True(PlayerPrefs.HasKey("maxLevel"));
        Assert.Equal(15, PlayerPrefs.GetInt("levelNum"));
    }

    [Fact]
    public void DamageFollowsTheLaserTag()
    {
        // Level 10 and both ammos saved as owned let selectAmmo switch ammo without coins.
        Start(("levelNum", 10), ("xp", 8000), ("xpNeed", 10000), ("playerOwnedTwoAmmo", 1), ("playerOwnedThreeAmmo", 1),
            ("playerSelectedAmmo", 2));
        // A PowerLaser hit hides the enemy's first three hearts and leaves the fourth.
        Run("call ButtonManager retry2", "call PlayerOne FireLaser", "hit Enemy PowerLaser(Clone)");
        Assert.Null(Shown("Enemy.heartThree"));
        Assert.NotNull(Shown("Enemy.heartFour"));
        Run("call ButtonManager menu", "call MainMenu selectAmmo3", "call ButtonManager retry2", "call PlayerOne FireLaser");
        // Each retry2 starts a fresh enemy, so this BurstLaser hit hides only the first heart.
        Run("hit Enemy BurstLaser(Clone)");
        Assert.Null(Shown("Enemy.heartOne"));
        Assert.NotNull(Shown("Enemy.heartTwo"));
        Run("call ButtonManager menu", "call MainMenu selectAmmo1", "call ButtonManager retry2", "call PlayerOne FireLaser");
        // A plain laser does no harm to its own rocket, then hides two enemy hearts and is removed
        // on that hit.
        Run("hit PlayerOne Laser(Clone)");
        Assert.NotNull(Shown("PlayerOne.heartOne"));
        Run("hit Enemy Laser(Clone)");
        Assert.Null(Shown("Enemy.heartTwo"));
        Assert.NotNull(Shown("Enemy.heartThree"));
        Assert.Equal(0, Count("Laser(Clone)"));
    }

    [Fact]
    public void ABurstIsThreeLasersOneShotAndOneCooldown()
    {
        // With the third ammo, one FireLaser call gives a burst of three lasers, the second a
        // quarter second after the first.
        Start(("levelNum", 10), ("xp", 8000), ("xpNeed", 10000), ("playerOwnedThreeAmmo", 1), ("playerSelectedAmmo", 3));
        Run("call ButtonManager retry2", "call PlayerOne FireLaser");
        Assert.Equal(1, Count("BurstLaser(Clone)"));
        Run("wait 0.25");
        Assert.Equal(2, Count("BurstLaser(Clone)"));
        // The call at 0.55 seconds falls inside the cooldown, so no new burst starts and totShot
        // stays 1.
        Run("wait 0.3", "call PlayerOne FireLaser");
        Assert.Equal(3, Count("BurstLaser(Clone)"));
        Assert.Equal(1, PlayerPrefs.GetInt("totShot"));
        // By 1.85 seconds the cooldown has ended and a fourth laser appears.
        Run("wait 1.3", "call PlayerOne FireLaser");
        Assert.Equal(4, Count("BurstLaser(Clone)"));
    }

    [Fact]
    public void ThePlayersDeathIsALoss()
    {
        // Each volley waits five seconds for enemy lasers and hits the rocket with each one until
        // it is gone, for at most ten volleys.
        Start(("winStreak", 2), ("highWinStreak", 4), ("moneyPref", 10), ("totLoss", 1));
        Run("call ButtonManager retry2");
        for (int volley = 0; volley < 10 && Find("PlayerOne") != null; volley++)
        {
            Run("wait 5");
            while (Find("PlayerOne") != null && EnemyShots().Any())
                Run("hit PlayerOne " + EnemyShots().First().name);
        }
        // A loss pays 30 coins on top of the saved 10, adds one loss, resets the streak to 0 and
        // keeps the high streak at 4.
        AssertShows("PlayerOne.win", "text \"Enemy wins!\"");
        AssertShows("PlayerOne.coinText", "text \"+30 Coins!\"");
        AssertShows("PlayerOne.winStreakText", "text \"Win Streak: 0\"");
        Assert.NotNull(Shown("PlayerOne.endMenu"));
        Assert.Null(Shown("Joystick"));
        Assert.Equal(40, PlayerPrefs.GetInt("moneyPref"));
        Assert.Equal(2, PlayerPrefs.GetInt("totLoss"));
        Assert.InRange(PlayerPrefs.GetInt("xp"), 15, 29);
        Assert.Equal(0, PlayerPrefs.GetInt("winStreak"));
        Assert.Equal(4, PlayerPrefs.GetInt("highWinStreak"));
        // After the end, ten more seconds bring no new enemy lasers.
        int shots = EnemyShots().Count();
        Run("wait 10");
        Assert.Equal(shots, EnemyShots().Count());
    }

    [Fact]
    public void TheEnemysDeathIsAWin()
    {
        Start(("winStreak", 2), ("highWinStreak", 2));
        Run("call ButtonManager retry2");
        // Five plain laser hits end the enemy, with 1.8 seconds between shots for the cooldown.
        for (int shot = 0; shot < 5; shot++)
            Run("call PlayerOne FireLaser", "hit Enemy Laser(Clone)", "wait 1.8");
        Assert.Null(Find("Enemy"));
        AssertShows("PlayerOne.win", "text \"You win!\"");
        // A win pays 50 coins and 30 to 49 xp, and the streak of 3 raises the high streak from 2.
        AssertShows("PlayerOne.coinText", "text \"+50 Coins!\"");
        AssertShows("PlayerOne.winStreakText", "text \"Win Streak: 3\"");
        Assert.Null(Shown("FireButton"));
        Assert.Equal(50, PlayerPrefs.GetInt("moneyPref"));
        Assert.Equal(1, PlayerPrefs.GetInt("totWin"));
        Assert.InRange(PlayerPrefs.GetInt("xp"), 30, 49);
        Assert.Equal(3, PlayerPrefs.GetInt("highWinStreak"));
    }

    [Fact]
    public void NoInterstitialOnceAdIntExistsAndOnlyAFinishedVideoPays()
    {
        // A saved adInt of 0 counts as present, so 300 loads across all three scenes show no
        // interstitial.
        Start(("adInt", 0));
        var loads = Enumerable.Range(0, 100).SelectMany(_ => new[] { "call ButtonManager retry", "call ButtonManager retry2", "call ButtonManager menu" });
        Assert.DoesNotContain("ad shown: video", Run(loads.ToArray()));
        Run("call ButtonManager retry2");
        // A Skipped result pays nothing.
        Find("PlayerOne").SendMessage("HandleAdResult", ShowResult.Skipped);
        Assert.Equal(0, MoneyManager.money);
        // rewardedVideo on the Enemy object also pays 75, because Show reports Finished at once.
        Run("call Enemy rewardedVideo");
        Assert.Equal(75, PlayerPrefs.GetInt("moneyPref"));
        Assert.Equal(75, PlayerPrefs.GetInt("totCoin"));
    }
}
