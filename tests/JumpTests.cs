/*
 * Drives the jump scene through `Run.Example`, which runs a semicolon-separated command script
 * (load, frames, wait, send, show, prefs, tilt, key and so on) and returns everything printed. The
 * tests then assert on shown labels, PlayerPrefs dumps and logged service calls. Small helpers
 * build repeated commands and cut numbers or per-show segments out of that text. `JumpEngineTests`
 * instead loads the scene once per process through `Host` and calls the game objects directly.
 * Each of its tests must call `Game()` first, which also wipes PlayerPrefs. Because those tests
 * share one static game, they sit in a collection that runs without parallelization.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using ChartboostSDK;
using UnityEngine;
using Xunit;

// The jump scene's jobs, each run through the example with typed commands.
public class JumpTests
{
    /// <summary>
    /// Loads scene 1 and advances five frames, the same start `JumpEngineTests.Game()` uses;
    /// jump-scene scripts here begin with it, sometimes after a seed, coin grants or a wait.
    /// </summary>
    const string Jump = "load 1; frames 5; ";
    /// <summary>
    /// Opens the store and waits one second before the following commands, which then click the
    /// store's buttons.
    /// </summary>
    const string Store = "send Example GoToStore; wait 1; ";
    // The mining scene's start ad is over after 3 s, so its AdMob listeners are gone when the jump scene shows one.
    const string JumpAfterAd = "wait 3; " + Jump;

    /// <summary>
    /// Builds `times` copies of the grant command; the tests count each copy as 200 coins, e.g.
    /// `Coins(2)` leads to the saved `coins = 400` in `GooglePlayAndAccount`.
    /// </summary>
    static string Coins(int times)
    {
        return string.Concat(Enumerable.Repeat("send Account Addthosecoins; ", times));
    }

    /// <summary>
    /// Takes the last match, so when several shows printed the same label the latest value wins;
    /// e.g. "Score: 12" then later "Score: 40" gives 40. The pattern needs a capture group, and
    /// `Last()` throws if nothing matches.
    /// </summary>
    static int Number(string output, string pattern)
    {
        return int.Parse(Regex.Matches(output, pattern).Last().Groups[1].Value);
    }

    // What each "show" printed (with the lines before it): GuiCoins is the last label a show lists.
    static string[] Shows(string output)
    {
        // Element i holds the output up to the i-th show's GuiCoins label, so `shows[0]` is the
        // first show and the final element is whatever printed after the last show.
        return output.Split("GuiCoins");
    }

    static string After(string output, string marker)
    {
        // Ordinal matching compares the marker character by character, regardless of culture; a
        // marker that never printed gives -1, and `Substring` then throws.
        return output.Substring(output.LastIndexOf(marker, StringComparison.Ordinal));
    }

    [Fact]
    public void PlayChargesTheBoostsAndLaunches()
    {
        // The first Button2 click comes with no coins, so only the refusal message appears. One
        // 200-coin grant and a second GameStart then pay the 20-coin boost, leaving 180.
        string output = Run.Example(Jump + Store + "send Button2 OnClick; frames 2; send Example BackOutStore; "
            + "send Example GameStart; show; " + Coins(1) + "send Example GameStart; wait 1; show; prefs");
        Assert.Contains("Nec_text: You have [99ff00]0[-] slimes and you need [99ff00]20[-] slimes to buy the boosts.", output);
        Assert.Contains("[PlayerPrefs] coins = 180", output);
        // Keeps only the text from the last PlayButton label on, so the Pause label and score
        // checked next come from the show taken after the launch.
        string playing = After(output, "PlayButton");
        Assert.Contains("PauseButton: Pause", playing);
        Assert.True(Number(playing, @"Score: (\d+)") > 200);
    }

    [Fact]
    public void TiltAndTouchMoveThePlayerAndItWraps()
    {
        // The first show is taken before tilting, so it holds the starting score of 0; the second
        // follows 3 s of sideways tilt.
        string tilt = Run.Example(Jump + "show; tilt 0.8 0 0; wait 3; show");
        Assert.Contains("GuiScore: 0", tilt);
        // Moved sideways past the edge and wrapped: never farther than the half screen width (3 units) from the middle.
        Assert.Equal(42, Number(tilt, @"GuiScore: (\d+)"));
        // TouchControll switches to on-screen buttons, whose labels are checked; holding D for 2 s
        // replaces the tilt of the first script.
        string touch = Run.Example(Jump + "send Example TouchControll; frames 2; show; hold D; wait 2; up D; show");
        Assert.Contains("LEFT_in_GAME: <", touch);
        Assert.Contains("RIGHT_in_MENU: >", touch);
        // The score moves in steps of 14 per unit, since a 38-unit launch gives 532 (14 × 38). So
        // 42 is 3 units, the half screen width at which the player wraps.
        Assert.Equal(42, Number(touch, @"GuiScore: (\d+)"));
    }

    [Fact]
    public void TheLevelStreamCarriesThePlayerHigherThanTheLaunch()
    {
        // The seed makes the generated level repeat, so this test and the next two get the same
        // run.
        string output = Run.Example("seed 1; " + Jump + "send Example GameStart; wait 8; show");
        // The leading newline keeps this pattern from matching inside "GuiScore:" or
        // "ResultScore:" lines.
        int score = Number(output, @"\nScore: (\d+)");
        Assert.Equal(score, Number(output, @"GuiScore: (\d+)"));
        // A score that is not a multiple of 14 would mean the height was not counted in whole
        // units.
        Assert.Equal(0, score % 14);
        // The launch alone reaches about 38 units (532).
        Assert.True(score > 600, "score " + score);
    }

    [Fact]
    public void BouncesCollectCoinsAndApplesGiveALongJump()
    {
        // Same seeded 8 s run as the previous test, now checked for the jump, coin and apple
        // sounds that the bounces trigger.
        string output = Run.Example("seed 1; " + Jump + "send Example GameStart; wait 8; show");
        Assert.Contains("[Speaker] Sound plays jump", output);
        Assert.Contains("[Speaker] Sound plays coin", output);
        Assert.Contains("[Speaker] Sound Apple plays apple", output);
        int coins = Number(output, @"\nCoins: (\d+)");
        Assert.True(coins > 0);
        // The run's internal coin count and the on-screen GuiCoins label must agree.
        Assert.Equal(coins, Number(output, @"GuiCoins: (\d+)"));
    }

    [Fact]
    public void GameOverShowsAndSavesTheResult()
    {
        // Twelve seconds is long enough for the seeded run to end in game over. Prefs start
        // without coins, so the saved coins equal the slimes of this one result.
        string output = Run.Example("seed 1; " + Jump + "send Leaderboard OnClick; send Example GameStart; wait 12; show; prefs");
        int height = Number(output, @"ResultScore: Height: (\d+)");
        int slimes = Number(output, @"ResultCoins: Slimes: (\d+)");
        Assert.Contains("BestScore: Best Height: " + height, output);
        Assert.Contains("[PlayerPrefs] highscore = " + height, output);
        Assert.Contains("[PlayerPrefs] coins = " + slimes, output);
        Assert.Contains("[GooglePlay] SubmitScore leaderboard_height " + height, output);
        Assert.Contains("[GooglePlay] IncrementAchievementById CgkI_IiShZICEAIQCQ +1", output);
        Assert.Contains("[Speaker] Sound plays dead", output);
    }

    [Fact]
    public void RestartMenuPauseAndExit()
    {
        // Five shows, in order: just paused, still paused 2 s later, game over after unpausing, a
        // restarted run, and the start panel. Then the game is started again and exited.
        string output = Run.Example("seed 1; " + JumpAfterAd + "send Example GameStart; wait 2; send PauseButton OnClick; show; wait 2; show; "
            + "send PauseButton UnPause; wait 10; show; send Example RestartGame; wait 1; show; send PauseButton OnClick; send Example GoToStartPanel; wait 1; show; "
            + "send Example GameStart; wait 1; send PauseButton ExitGame; frames 2");
        string[] shows = Shows(output);
        Assert.Contains("GamePausedPanel: Paused", shows[0]);
        // Two paused seconds must not change the height.
        Assert.Equal(Number(shows[0], @"\nScore: (\d+)"), Number(shows[1], @"\nScore: (\d+)"));
        int height = Number(shows[2], @"ResultScore: Height: (\d+)");
        Assert.DoesNotContain("ResultScore", shows[3]);
        Assert.Contains("PauseButton: Pause", shows[3]);
        // The restarted run starts over, so after 1 s it is below the earlier run's final height.
        Assert.True(Number(shows[3], @"\nScore: (\d+)") < height);
        Assert.Contains("PlayButton: Play", shows[4]);
        Assert.DoesNotContain("Paused", shows[4]);
        Assert.DoesNotContain("\nScore:", shows[4]);
        // ExitGame must make Quit the very last thing printed.
        Assert.EndsWith("[Application] Quit", output.Trim());

        // The scene loaded again straight after a restart keeps the menu's dock hidden during play.
        output = Run.Example("seed 1; " + Jump + "send Example GameStart; wait 12; send Example RestartGame; frames 2; " + Jump
            + "send Leaderboard OnClick");
        // A failed send proves the dock holding Leaderboard is inactive after the reload.
        Assert.Contains("error: no active object named Leaderboard", output);
    }

    [Fact]
    public void BoostShopFillsSlotsCountsAndRefunds()
    {
        string output = Run.Example(Jump + Store + "send Button1 OnClick; frames 2; send Button1 OnClick; send Button1 OnClick; send Button1 OnClick; "
            + "send Button3 OnClick; frames 2; send Button3 OnClick; send Button2 OnClick; frames 2; send Button6 OnClick; frames 2; show; "
            + "send Boost1 OnClick; frames 2; show; send Button6 OnClick; frames 2; show; send Button6 OnClick; send Button6 OnClick; show");
        // `Skip(1)` drops the text before the first CoinsText label, so `shows[i]` starts at the
        // (i+1)-th show's CoinsText and runs to the next one.
        string[] shows = output.Split("CoinsText").Skip(1).ToArray();
        // Boost 1 twice (its most: the third and fourth clicks are refused), boost 3 once (its most), boost 2;
        // boost 6 finds no free slot.
        Assert.Contains("StoreCost: Cost: 1020", shows[0]);
        // The costs check out as follows. Boost 1 costs 300 each (shows[1] drops 600 when both are
        // removed). Boost 2 costs 20, and boost 3 is 1020 − 600 − 20 = 400.
        Assert.Contains("BoostCost: 1020", shows[0]);
        Assert.Contains("CounterText1: 2", shows[0]);
        Assert.Contains("Boost1 count: 2", shows[0]);
        Assert.Contains("Boost3 count: 1", shows[0]);
        Assert.Contains("StoreCost: Cost: 420", shows[1]);
        Assert.DoesNotContain("CounterText1", shows[1]);
        // One boost 6 added to 420 makes 570, so boost 6 costs 150.
        Assert.Contains("StoreCost: Cost: 570", shows[2]);
        // Boost 6 twice (its most), its third click refused.
        Assert.Contains("StoreCost: Cost: 720", shows[3]);
        Assert.Contains("Boost6 count: 2", shows[3]);
    }

    [Fact]
    public void BoostsChangeTheRun()
    {
        string output = Run.Example("seed 1; " + Jump + Coins(4) + Store + "send Button5 OnClick; frames 2; send Button6 OnClick; frames 2; "
            + "send Example BackOutStore; send Example GameStart; wait 4; show; key Mouse0; wait 2; show; prefs");
        // 800 coins granted, minus 650 charged at GameStart: 150 for boost 6 and 500 for boost 5.
        Assert.Contains("[PlayerPrefs] coins = 150", output);
        // The jump start lifts the player far past the launch, every coin counts twice.
        Assert.True(Number(output, @"\nScore: (\d+)") > 1000);
        // Each Coins value printed during the boosted run is checked for being even, since every
        // coin is counted twice.
        Assert.All(Regex.Matches(output, @"\nCoins: (\d+)").Select(m => int.Parse(m.Groups[1].Value)), c => Assert.Equal(0, c % 2));

        // In touch control, the bought tap jump is used from the bar during the run: the same run goes higher.
        string touchRun = "seed 1; " + Jump + Coins(1) + "send Example TouchControll; frames 2; " + Store + "send Button4 OnClick; frames 2; "
            + "send Example BackOutStore; send Example GameStart; wait 3; ";
        string without = Run.Example(touchRun + "wait 2; show");
        // Both runs share the same seed, purchase and 3 s lead-in, so only the bar click separates
        // their heights.
        string with = Run.Example(touchRun + "send ClickJumpingBar OnClick; wait 2; show");
        Assert.Contains("ClickJumpingBar: Tap jump", without);
        Assert.True(Number(with, @"\nScore: (\d+)") > Number(without, @"\nScore: (\d+)"));

        // Back to the menu while the jump start still runs: the tap jump bought next works in the next run.
        string afterJumpStart = "seed 1; " + Jump + Coins(3) + Store + "send Button5 OnClick; frames 2; send Example BackOutStore; "
            + "send Example GameStart; wait 1; send PauseButton OnClick; send Example GoToStartPanel; wait 1; " + Store
            + "send Button4 OnClick; frames 2; send Example BackOutStore; send Example GameStart; wait 3; ";
        without = Run.Example(afterJumpStart + "wait 2; show");
        with = Run.Example(afterJumpStart + "key Mouse0; wait 2; show");
        Assert.True(Number(with, @"\nScore: (\d+)") > Number(without, @"\nScore: (\d+)"));
    }

    [Fact]
    public void SkinsHatsAndGlassesAreBoughtAndWorn()
    {
        // Skin1 is clicked with no coins, then again after 1000 are granted, costing 500. Hat1
        // brings the balance to 200, which is short of the glasses' 800, so they stay priced and
        // the message reports 200.
        string output = Run.Example(Jump + Store + "send Example StorePanel_Move_to_Skin1; wait 1; send Skin1 OnClick; show; " + Coins(5)
            + "send Skin1 OnClick; send Example StorePanel_Move_to_Skin3; wait 1; send Hat1 OnClick; send Example StorePanel_Move_to_Skin4; "
            + "send GlassesButton OnClick; wait 1; show; prefs");
        Assert.Contains("Nec_text: You have [99ff00]0[-] slimes and you need [99ff00]500[-] slimes to buy the skin.", output);
        Assert.Contains("Nec_text: You have [99ff00]200[-] slimes and you need [99ff00]800[-] slimes to buy the hat.", output);
        Assert.Contains("Skin1 price: free", output);
        Assert.Contains("Hat1 price: free", output);
        Assert.Contains("GlassesButton price: 800", output);
        Assert.Contains("[PlayerPrefs] Skin = 1", output);
        Assert.Contains("[PlayerPrefs] Hat = 1", output);
        Assert.Contains("[PlayerPrefs] coins = 200", output);
    }

    [Fact]
    public void CoinPacksNeedTheStoreAndArePaidFor()
    {
        // LargePack is clicked before the cash shop ever opened, which gives the not-initialized
        // dialog. Opening the shop loads billing, and then both purchases go unpaid.
        string output = Run.Example(Jump + "send Example DravenexAnimationSwapRightArrowMove; send LargePack OnClick; send Example ExitCash_Shop; "
            + "send Example GoToCashShop1WithPopAnimation; send SmallPack OnClick; send Example DravenexAnimationSwapRightArrowMove; "
            + "send ExtremePack OnClick; prefs");
        Assert.Contains("[Android] dialog \"Error\": Store wasn't initialized. Try again? [Ok]", output);
        Assert.Contains("[Billing] loadStore", output);
        Assert.Contains("[Billing] purchase small_coin_pack: not paid, nothing bought", output);
        Assert.Contains("[Billing] purchase extreme_coin_pack: not paid, nothing bought", output);
        // No coins pref may be written, since no purchase completes and nothing else here grants
        // coins.
        Assert.DoesNotContain("coins =", output);
    }

    [Fact]
    public void FreeCoinsArePaidOnce()
    {
        // Each share, tweet and rate is clicked twice and must act once. A finished video
        // (CLOSE_FINISHED) is also reported, and its reward is included in the 400.
        string output = Run.Example(Jump + "send Facebook OnClick; frames 2; send Facebook OnClick; send Twitter OnClick; frames 2; send Twitter OnClick; "
            + "send Rate OnClick; frames 2; send Rate OnClick; send TestAD OnMBEResultReceived CLOSE_FINISHED; wait 2; prefs");
        Assert.Single(Regex.Matches(output, @"\[Facebook\] post: "));
        Assert.Single(Regex.Matches(output, @"\[Twitter\] tweet: "));
        Assert.Single(Regex.Matches(output, @"\[Browser\] open market://details\?id=com.example.jump"));
        Assert.Contains("[PlayerPrefs] coins = 400", output);
        // These three flags are saved as 1 once the matching action has paid.
        Assert.Contains("[PlayerPrefs] uzSharol = 1", output);
        Assert.Contains("[PlayerPrefs] uzTwiitol = 1", output);
        Assert.Contains("[PlayerPrefs] uzRatol = 1", output);
    }

    [Fact]
    public void GooglePlayAndAccount()
    {
        string output = Run.Example(Jump + "send Achievements OnClick; send Leaderboard OnClick; send GooglePlay OnClick; "
            + "send GooglePlay GoToFullVersionOfTheGame; " + Coins(2) + "prefs; send Account LogOut; prefs; " + Coins(1) + "send Account ResetPP; prefs");
        Assert.Contains("[GooglePlay] connect: player signed in", output);
        Assert.Contains("[GooglePlay] ShowLeaderBoardById YOUR_LEADERBOARD_ID", output);
        // Both the Achievements button and the GooglePlay button open the achievements UI, which
        // gives two calls.
        Assert.Equal(2, Regex.Matches(output, @"\[GooglePlay\] ShowAchievementsUI").Count);
        Assert.Contains("[Browser] open market://details?id=", output);
        Assert.Contains("[PlayerPrefs] coins = 400", output);
        Assert.Contains("[Facebook] Logout", output);
        Assert.Contains("[Twitter] LogOut", output);
        // A dump showing 200 would mean the balance had been reset to 0 before the single grant
        // that follows LogOut.
        Assert.DoesNotContain("coins = 200", output);
    }

    [Fact]
    public void MenuAndSettings()
    {
        // Five shows, in order: settings with touch on and Slovak chosen, the tutorial, 5 s later,
        // after the store button's reward close, and after the fade-out. The last is followed by
        // the prefs dump.
        string output = Run.Example(JumpAfterAd + "send Example ShowSettings; send Example vypnisoundusage; send Example vypnimusic; wait 2; "
            + "send Example TouchControll; send Language Set Slovak; frames 2; show; send Example ShowTutorial; frames 2; show; wait 5; "
            + "send Example GoToStore; wait 1; send ShopArrow DravenexShopArrow_Shrink; send MenuSlime PlayAnimation; "
            + "send \"Control - Store Button\" OnMBEResultReceived CLOSE_FINISHED; show; send text200 FadeOUT; wait 2; show; prefs");
        // `shows[4]` is the text after the last show, which holds the prefs dump checked below.
        string[] shows = Shows(output);
        Assert.Contains("X1: touch control on", shows[0]);
        Assert.DoesNotContain("X2:", shows[0]);
        Assert.DoesNotContain("X3:", shows[0]);
        Assert.Contains("LEFT_in_MENU: <", shows[0]);
        Assert.DoesNotContain("Title:", shows[1]);
        Assert.DoesNotContain("PlayButton:", shows[1]);
        Assert.Contains("Title: Jump", shows[2]);
        Assert.Contains("text200: 200", shows[2]);
        Assert.DoesNotContain("text200", shows[3]);
        foreach (string pref in new[] { "Sound = 1", "sound = 1", "Language = Slovak", "Tut = 1" })
        {
            Assert.Contains("[PlayerPrefs] " + pref, shows[4]);
        }
        Assert.DoesNotContain("Exception", output);
    }

    [Fact]
    public void AdsOfTheJumpScene()
    {
        // The first run is meant to save prefs into this temporary file; the second run reads
        // them, starting from the saved state.
        string prefs = Path.GetTempFileName();
        Run.Example(Jump + "send Example ShowTutorial; wait 6; quit", prefs);
        string output = Run.Example(JumpAfterAd + "show; wait 2; show; send TestAD OnClick; send \"Control - Store Button\" OnClick; wait 2", prefs);
        string[] shows = Shows(output);
        // The load overlay shows for 2 s; the logo goes as soon as its interstitial fails to load.
        Assert.Contains("LivingFromAds: Loading", shows[0]);
        Assert.DoesNotContain("LivingLogo", shows[0]);
        // `\w+` accepts any single word as the second keyword, and the request must fail with "no
        // network".
        Assert.Matches(@"\[AdMob\] LoadAd YOUR_AD_UNIT_ID \(keywords: game, \w+, gender Unknown\): no network", shows[0]);
        Assert.DoesNotContain("LivingFromAds", shows[1]);
        // Keeps the output from the last AdMob Init on, which is the jump scene's own ad setup.
        string jump = After(output, "[AdMob] Init ca-app-pub");
        Assert.Contains("[AdMob] interstitial ca-app-pub-0000000000000000/0000000000", jump);
        Assert.Single(Regex.Matches(jump, "the \"Start\" method does not do anything"));
        Assert.Contains("[Log] 1,1,2,1,1,2,1", jump);
        Assert.Contains("[Android] dialog \"Ads\": Ads are not available [Ok]", jump);
        Assert.DoesNotContain("Exception", output);

        // The scene loaded twice answers a failed Chartboost show once.
        output = Run.Example(Jump + Jump + "send \"Control - Store Button\" OnClick; frames 2");
        Assert.Single(Regex.Matches(output, "Ads are not available"));
    }

    [Fact]
    public void GameStartChargesOnlyWhatIsAffordableAndReloadedBoostsOncePerStart()
    {
        // After 400 coins are granted, two Button1 boosts would need 600, so GameStart charges
        // nothing and Play stays shown. Swapping to the 20-coin boost 2 and reloading the boosts
        // then charges 20 at GameStart and 20 more at RestartGame.
        string output = Run.Example(Jump + Coins(2) + Store + "send Button1 OnClick; frames 2; send Button1 OnClick; "
            + "send Example BackOutStore; send Example GameStart; show; prefs; send Boost1 OnClick; send Button2 OnClick; frames 2; "
            + "send Button2 reloadboosts; send Example GameStart; frames 2; prefs; send Example RestartGame; frames 2; show; prefs");
        Assert.Contains("you need [99ff00]600[-] slimes to buy the boosts.", output);
        Assert.Contains("PlayButton: Play", Shows(output)[0]);
        string[] coins = Regex.Matches(output, @"coins = (\d+)").Select(m => m.Groups[1].Value).ToArray();
        // Only these three prefs dumps print coins: 400 untouched, then 380, then 360.
        Assert.Equal(new[] { "400", "380", "360" }, coins);
        Assert.Contains("StoreCost: Cost: 20", Shows(output)[1]);
    }

    [Fact]
    public void ALifeFromTheBoostTakesTheFirstHit()
    {
        // Boost 1 (300 of the 400 granted) gives a life. The first MakeDead after 3.2 s is
        // absorbed and play goes on; the second ends the run.
        string output = Run.Example("seed 1; " + Jump + Coins(2) + Store + "send Button1 OnClick; frames 2; send Example BackOutStore; "
            + "send Example GameStart; wait 3.2; send Player MakeDead; wait 2; show; send Player MakeDead; wait 2; show");
        string[] shows = Shows(output);
        Assert.Contains("PauseButton: Pause", shows[0]);
        Assert.DoesNotContain("ResultScore", shows[0]);
        Assert.Contains("ResultScore: Height: ", shows[1]);
    }
}

/// <summary>
/// Tests in the "Engine" collection run one at a time, since they share the static scene and the
/// global PlayerPrefs.
/// </summary>
[CollectionDefinition("Engine", DisableParallelization = true)]
public class EngineCollection
{
}

// Rules whose outcome only a test's own call can bring about: a product bought elsewhere, a video or interstitial
// closed, the ad setting, the boost counts. The scene is loaded once per process, as in the game.
[Collection("Engine")]
public class JumpEngineTests
{
    /// <summary>
    /// Loaded on first use and reused by every engine test for the rest of the process.
    /// </summary>
    static DravenexGame game;

    /// <summary>
    /// Only the first call registers the scenes, loads scene 1 and runs five frames before taking
    /// the instance. Every call then deletes all PlayerPrefs, so each test starts from no saved
    /// coins.
    /// </summary>
    static DravenexGame Game()
    {
        if (game == null)
        {
            Scenes.Register();
            Host.Load(1);
            for (int i = 0; i < 5; i++)
            {
                Host.Frame();
            }
            game = DravenexGame.instanciate;
        }
        PlayerPrefs.DeleteAll();
        return game;
    }

    [Fact]
    public void CheckAndApplyBoostTurnsOnOneLevelPerBoost()
    {
        DravenexGame g = Game();
        test t = g.testscript;
        // Count 1 for all six boosts should switch on each boost's first level.
        g.pocet_boost_1 = g.pocet_boost_2 = g.pocet_boost_3 = g.pocet_boost_4 = g.pocet_boost_5 = g.pocet_boost_6 = 1;
        t.CheckAndApplyBoost();
        Assert.True(t.Life1 && !t.Life2 && t.Slow1 && t.AppleBoostLowest && t.ClickJump1 && t.JumpStartLow && t.Coins2x && !t.Coins3x);
        // `bee.Divider` is changed by the slow boost's level: 6250 at level 1, 3333 at level 2.
        Assert.Equal(6250, bee.Divider);
        Assert.Equal(1, t.PocetJumpClick);
        Assert.True(t.CoinsDoleMultipleSprite.enabled && !t.CoinsDoleOriginalSprite.enabled);
        g.pocet_boost_1 = g.pocet_boost_2 = g.pocet_boost_3 = g.pocet_boost_4 = g.pocet_boost_5 = g.pocet_boost_6 = 2;
        // Raising the count to 2 must replace level 1 with level 2, not add to it.
        t.CheckAndApplyBoost();
        Assert.True(t.Life2 && !t.Life1 && t.Slow2 && !t.Slow1 && t.AppleBoostLow && !t.AppleBoostLowest && t.ClickJump2);
        Assert.True(t.JumpStartMedium && !t.JumpStartLow && t.Coins3x && !t.Coins2x);
        Assert.Equal(3333, bee.Divider);
        Assert.Equal(2, t.PocetJumpClick);
        g.pocet_boost_1 = g.pocet_boost_2 = g.pocet_boost_3 = g.pocet_boost_4 = g.pocet_boost_5 = g.pocet_boost_6 = 0;
        // All counts at 0 clear every level, zero the tap jumps and restore the original coin
        // sprite.
        t.CheckAndApplyBoost();
        Assert.False(t.Life1 || t.Life2 || t.Slow2 || t.AppleBoostLow || t.ClickJump2 || t.JumpStartMedium || t.Coins3x);
        Assert.Equal(0, t.PocetJumpClick);
        Assert.True(!t.CoinsDoleMultipleSprite.enabled && t.CoinsDoleOriginalSprite.enabled);
    }

    [Fact]
    public void EveryThirdLongRunWaitsForTheAdOfTheSetting()
    {
        DravenexGame g = Game();
        string old = ADD.SJLvLs;
        try
        {
            // "1", "2", the empty string and "0" each let a restart through once the ads answer;
            // only "3" leaves it shut.
            foreach (string setting in new[] { "1", "2", "", "0", "3" })
            {
                ADD.SJLvLs = setting;
                g.canRestart = true;
                g.longgame = 0;
                for (int run = 0; run < 3; run++)
                {
                    // A short run does not count; a run past its 3 s timer does.
                    g.time = 2;
                    // `time` 2 means the 3 s timer has not run out, so GameOver must neither count
                    // the run nor block restart.
                    g.GameOver();
                    Assert.True(g.canRestart);
                    g.time = -1;
                    g.GameOver();
                }
                // Three long runs bring the counter back to 0, so the third run is the one that
                // asks for an ad.
                Assert.Equal(0, g.longgame);
                // The ads here answer at once (AdMob shown and closed, Chartboost failed), so only an unknown setting stays shut.
                Assert.Equal(setting != "3", g.canRestart);
            }
        }
        finally
        {
            // The static setting and the game's flags are restored, so later engine tests see the
            // defaults even if an assertion failed.
            ADD.SJLvLs = old;
            g.canRestart = true;
            g.longgame = 0;
        }
    }

    [Fact]
    public void VideoInterstitialAndBoughtPackPayCoinsAndTheCashShopSlides()
    {
        DravenexGame g = Game();
        // An aborted video pays nothing and shows the error text; a finished one pays 200,
        // starting from the prefs wiped by `Game()`.
        SponsorPayPluginMonoBehaviour.PluginInstance.RaiseBrandEngageResultForTest("CLOSE_ABORTED");
        Assert.Equal(0, PlayerPrefs.GetInt("coins"));
        Assert.Equal("CLose ABORTED or error", g.ad.text.text);
        SponsorPayPluginMonoBehaviour.PluginInstance.RaiseBrandEngageResultForTest("CLOSE_FINISHED");
        Assert.Equal(200, PlayerPrefs.GetInt("coins"));
        Assert.Equal("200", g.text200.GetComponent<UILabel>().text);
        // A Chartboost close pays 70, taking the balance from 200 to 270, and the text200 label
        // now shows 70.
        Chartboost.RaiseCloseForTest(CBLocation.Default);
        Assert.Equal(270, PlayerPrefs.GetInt("coins"));
        Assert.Equal("70", g.text200.GetComponent<UILabel>().text);
        // A game started and the menu shown again: the reward stays subscribed once, so one close pays once.
        g.GameStart();
        g.nguiexample.GoToStartPanel();
        Chartboost.RaiseCloseForTest(CBLocation.Default);
        Assert.Equal(340, PlayerPrefs.GetInt("coins"));

        AndroidInAppPurchaseManager.instance.inventory.MarkBoughtForTest(DravenexCashShop.medium_coin_pack);
        // Opening the cash shop initializes it and pays for the product marked bought. The product
        // is then no longer listed as purchased, so it cannot pay twice.
        g.nguiexample.GoToCashShop1WithPopAnimation();
        Assert.True(DravenexCashShop.isInited);
        Assert.Equal(340 + DravenexCashShop.medium_coin_pack_value, PlayerPrefs.GetInt("coins"));
        Assert.False(AndroidInAppPurchaseManager.instance.inventory.IsProductPurchased(DravenexCashShop.medium_coin_pack));
        // The pack clicked afterwards goes unpaid and must leave the balance unchanged.
        GameObject.Find("MediumPack").SendMessage("OnClick");
        Assert.Equal(340 + DravenexCashShop.medium_coin_pack_value, PlayerPrefs.GetInt("coins"));
        // The arrows slide the windows in from the side they come from.
        g.nguiexample.DravenexAnimationSwapRightArrowMove();
        Assert.Equal(500, g.nguiexample.CashopWindow2.transform.position.x);
        g.nguiexample.DravenexAnimationSwapLeftArrowMove();
        Assert.Equal(-500, g.nguiexample.CashopWindow1.transform.position.x);
        g.nguiexample.ExitCash_Shop();
    }

    [Fact]
    public void VungleBridgeCallsTheActivity()
    {
        var output = new StringWriter();
        TextWriter console = Console.Out;
        // Console output is captured so the bridge calls it prints can be checked; the finally
        // block restores the real writer even if a call throws.
        Console.SetOut(output);
        try
        {
            VunglePlugin.VungleInit("app", new GameObject("Vungle receiver"));
            VunglePlugin.VungleShowIncentivized(true, "player");
            VunglePlugin.Toast("hi");
            Assert.False(VunglePlugin.isAdAvailable());
        }
        finally
        {
            Console.SetOut(console);
        }
        Assert.Contains("ADInit(app, Vungle receiver)", output.ToString());
        Assert.Contains("ADIncentivized(True, player)", output.ToString());
        Assert.Contains("DoToast(hi)", output.ToString());
        Assert.Contains("isAdAvailable", output.ToString());
    }
}
