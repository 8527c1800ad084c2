/*
 * Drives scene 0, the mining scene, through `Run.Example`. Each script ends with `quit` and can
 * start from saved integer prefs written to a temporary file. A shake is an accelerometer jolt
 * followed by enough frames for the mining cooldown. Swipes turn the tool wheel, and `Turn` waits
 * for it to settle. Tests read dig, pop and hit sounds, shown labels and prefs dumps from the
 * output. `Shows` and `Count` split or count that text.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

// Scene 0, the mining scene, run through the example with typed commands.
public class MiningTests
{
    // One accelerometer jolt, then long enough for the mining cooldown; Ready waits out the start ad.
    const string Shake = "tilt 0 -2 0; frames 1; tilt 0 0 0; frames 12; ";
    /// <summary>
    /// The tests start mining only after this wait; a shake during the first frames is ignored, as
    /// the first test's count of digs shows.
    /// </summary>
    const string Ready = "wait 4; ";
    /// <summary>
    /// One second is enough for the wheel to finish turning; with fewer frames a press is refused
    /// while it turns.
    /// </summary>
    const string Turn = "wait 1; ";

    /// <summary>
    /// Turns "stone_iron=12 wood_oak=3" into the lines "int stone_iron 12" and "int wood_oak 3".
    /// Pairs are split on spaces, so names and values cannot contain one; with no prefs the run
    /// gets no file.
    /// </summary>
    static string Example(string commands, string prefs = null)
    {
        string file = null;
        if (prefs != null)
        {
            file = Path.GetTempFileName();
            File.WriteAllLines(file, prefs.Split(' ').Select(p => "int " + p.Replace('=', ' ')));
        }
        return Run.Example(commands + "; quit", file);
    }

    static string Times(int n, string commands)
    {
        return string.Concat(Enumerable.Repeat(commands, n));
    }

    static int Count(string output, string text)
    {
        // Escaping makes brackets and dots literal, so "[Chartboost] showInterstitial" is counted
        // as written.
        return Regex.Matches(output, Regex.Escape(text)).Count;
    }

    // The output of each `show` (with what printed since the one before), up to its last label.
    static string[] Shows(string output)
    {
        // SensitivityValue is the last label a show prints, so element i ends with the i-th show.
        return output.Split("SensitivityValue:");
    }

    /// <summary>
    /// These saved counts meet the axe's unlock amounts; a later test lowers stone_gold to 9 or 10
    /// to stay one short.
    /// </summary>
    const string AxeReady = "stone_cobblestone=7 stone_iron=12 stone_gold=10";
    const string SwordReady = "flintsteel=5 stone_coal=10 wood_oak=10";
    const string FlintReady = "hoe_grass=15 wood_oak=12 stone_emereald=5";
    /// <summary>
    /// Besides the bow's counts this includes Won=1, which the bow unlock otherwise sets itself.
    /// </summary>
    const string BowReady = "grass_dirt=12 grass_sand=5 creper=5 Won=1";

    [Fact]
    public void ShakesMineTheBlockAndTheFourthPopsIt()
    {
        // Seven shakes are sent, but only four count: the one before Ready, the one under click
        // mining and the one with the menu open do nothing. The four that count give three digs
        // and then the pop.
        string output = Example("frames 2; " + Shake + Ready + Times(4, Shake) + "show; "
            + "send GameManager set_click_mining true; " + Shake + "send GameManager set_click_mining false; "
            + "send Menu MenuMoving; " + Shake + "prefs");
        Assert.Equal(3, Count(output, "plays stone_cobblestone_dig"));
        Assert.Contains("[Speaker] Pop plays stone_cobblestone_pop1", output);
        Assert.Contains("ModifierCount: 1", output);
        Assert.Contains("[PlayerPrefs] stone_cobblestone = 1", output);

        // The scene loaded again finds its sound manager anew and mines as before.
        output = Example(Ready + "load 1; frames 5; load 0; " + Ready + Times(4, Shake) + "prefs");
        Assert.Contains("[Speaker] Pop plays stone_cobblestone_pop1", output);
        Assert.Contains("[PlayerPrefs] stone_cobblestone = 1", output);
    }

    [Fact]
    public void ClickMiningMinesWithTheSameCooldown()
    {
        string click = "send ClickMining ClickMine; ";
        // The first click comes before click mining is on, and the click straight after the second
        // falls in the cooldown. The three clicks 0.3 s apart make four mines in all: three digs
        // and a pop.
        string output = Example(Ready + click + "send GameManager set_click_mining true; " + click + click
            + Times(3, "wait 0.3; " + click) + "prefs");
        Assert.Equal(3, Count(output, "plays stone_cobblestone_dig"));
        Assert.Contains("[Speaker] Pop plays stone_cobblestone_pop1", output);
        Assert.Contains("[PlayerPrefs] stone_cobblestone = 1", output);
    }

    [Fact]
    public void SwipesTurnTheWheelToTheNextTool()
    {
        // Both swipes with the menu open still turn the wheel: the first to the axe, where a shake
        // digs oak. A third swipe reaches a locked tool showing Need1: 5, and two swipes left
        // return to the pickaxe on cobblestone.
        string[] shows = Shows(Example(Ready + "send Menu MenuMoving; wait 1; swipe right; " + Turn + "show; "
            + "send Menu MenuMoving; wait 1; swipe right; " + Turn + Shake + "show; swipe right; " + Turn + "show; "
            + "swipe left; " + Turn + "swipe left; " + Turn + Shake + "show", AxeReady));
        Assert.DoesNotContain("UneedPanel", shows[0]);
        Assert.Contains("plays wood_oak_dig", shows[1]);
        Assert.Contains("ModifierCount: 0", shows[1]);
        Assert.Contains("Need1: 5", shows[2]);
        Assert.DoesNotContain("ModifierCount", shows[2]);
        Assert.Contains("plays stone_cobblestone_dig", shows[3]);
        Assert.Contains("ModifierCount: 7", shows[3]);
    }

    [Fact]
    public void ToolsUnlockOnceTheSavedCountsReachTheirAmounts()
    {
        // stone_gold starts at 9, one below the axe's 10. The first swipe therefore shows what is
        // needed, and mining gold on the pickaxe brings the count to 10 so that the next swipe
        // unlocks the axe.
        string output = Example(Ready + "swipe right; " + Turn + Shake + "show; swipe left; " + Turn
            + "send stone_gold OOSetManager; " + Times(6, Shake) + "swipe right; " + Turn + Shake + "prefs",
            "stone_cobblestone=7 stone_iron=12 stone_gold=9");
        string[] shows = Shows(output);
        Assert.Contains("Need1: 7", shows[0]);
        Assert.Contains("Need3: 10", shows[0]);
        Assert.DoesNotContain("wood_oak", shows[0]);
        Assert.Contains("[AdMob] interstitial", shows[1]);
        Assert.Contains("plays wood_oak_dig", shows[1]);
        Assert.Contains("[PlayerPrefs] axeunlocked = 1", output);

        // The bow's counts without Won: reaching the bow shows the win screen and saves the win
        // with both unlocks.
        output = Example(Ready + "swipe left; " + Turn + "swipe left; " + Turn + "show; prefs", "grass_dirt=12 grass_sand=5 creper=5");
        Assert.Contains("WonText:", output);
        Assert.Contains("WonButton:", output);
        Assert.Contains("[PlayerPrefs] Won = 1", output);
        Assert.Contains("[PlayerPrefs] bowunlocked = 1", output);
        Assert.Contains("[PlayerPrefs] placeunlocked = 1", output);

        // Four swipes right across the sword unlock must show exactly two Chartboost interstitials
        // and set the sword flag.
        output = Example(Ready + Times(4, "swipe right; " + Turn) + "prefs", SwordReady);
        Assert.Equal(2, Count(output, "[Chartboost] showInterstitial"));
        Assert.Contains("[PlayerPrefs] VydelAdNaSworde = 1", output);
    }

    [Fact]
    public void ModifierMenuPicksTheBlockAndLeadsTheTutorial()
    {
        string click = "send ClickMining ClickMine; wait 0.3; ";
        // The modifier menu opens and coal is picked with 4 saved, then the wheel is turned away
        // and back. With click mining on, opening the menu before each click leaves just one of
        // two clicks digging; ResetAllModifiers then saves coal as 0.
        string[] shows = Shows(Example(Ready + "send ModifierManager OnClickModifiers; show; "
            + "send stone_coal OOSetManager; send stone_coal OOChangeModifierSprite; show; swipe right; " + Turn + "show; "
            + "swipe left; " + Turn + "send GameManager set_click_mining true; send ModifierManager OnClickModifiers; " + click
            + "send ModifierManager OnClickModifiers; " + click + "send ModifierManager ResetAllModifiers; prefs", "stone_coal=4"));
        Assert.Contains("PickBlockShower:", shows[0]);
        Assert.DoesNotContain("OpenModifiersTutorial", shows[0]);
        Assert.Contains("SwipeShower:", shows[1]);
        Assert.Contains("ModifierCount: 4", shows[1]);
        Assert.DoesNotContain("PickBlockShower", shows[1]);
        Assert.DoesNotContain("SwipeShower", shows[2]);
        Assert.Equal(1, Count(shows[3], "plays stone_coal_dig"));
        Assert.Contains("[PlayerPrefs] stone_coal = 0", shows[3]);
    }

    [Fact]
    public void SwordHitsAHeadUntilItDies()
    {
        // The zombie head takes three hits and dies on the fourth shake; after picking the pig,
        // four more shakes do the same.
        string output = Example(Ready + Times(4, "swipe right; " + Turn) + Times(4, Shake) + "show; "
            + "send pig OOSetManager; " + Times(4, Shake) + "prefs", SwordReady);
        Assert.Equal(3, Count(output, "plays zombie_hit"));
        Assert.Contains("[Speaker] Pop plays zombie_death1", output);
        Assert.Contains("ModifierCount: 1", output);
        Assert.Equal(3, Count(output, "plays pig_hit"));
        Assert.Contains("[PlayerPrefs] zombie = 1", output);
        Assert.Contains("[PlayerPrefs] pig = 1", output);
    }

    [Fact]
    public void BowShootsArrowsAndKillsTheHead()
    {
        string shot = "longtap start; wait 1; longtap end; wait 1; ";
        // Five shots are fired, but the first comes on the pickaxe before the wheel reaches the
        // bow, so only four count. The third of those kills the creeper, taking its saved count
        // from 5 to 6.
        string output = Example(Ready + shot + "swipe left; " + Turn + "swipe left; " + Turn + Times(4, shot) + "prefs", BowReady);
        Assert.Equal(4, Count(output, "plays bow_shoot"));
        Assert.Equal(3, Count(output, "plays creper_hit"));
        Assert.Contains("plays creper_death1 after 0.8 s", output);
        Assert.Contains("[PlayerPrefs] vystrelil = 4", output);
        Assert.Contains("[PlayerPrefs] creper = 6", output);

        // A press refused while the wheel turns shoots nothing when it ends on the bow.
        output = Example(Ready + "swipe left; " + Turn + "swipe left; frames 10; longtap start; wait 1; longtap end; wait 1; prefs", BowReady);
        Assert.DoesNotContain("bow_shoot", output);
        Assert.DoesNotContain("vystrelil", output);
        // A draw dropped because the menu opened frees the wheel: the next swipe turns it to the place tool.
        output = Example(Ready + "swipe left; " + Turn + "swipe left; " + Turn + "longtap start; wait 1; send Menu MenuMoving; frames 2; "
            + "longtap end; wait 1; send Menu MenuMoving; wait 1; swipe right; " + Turn + "show", BowReady);
        Assert.DoesNotContain("bow_shoot", output);
        Assert.Contains("PlaceBuildText:", output);
    }

    [Fact]
    public void FlintAndSteelLightsFiresUntilTheWheelTurns()
    {
        // Six shakes dig six times and light fire five times with no block counter. The fire sound
        // still plays after the wheel leaves the flint and comes back.
        string output = Example(Ready + Times(3, "swipe right; " + Turn) + Times(6, Shake) + "show; swipe right; " + Turn
            + "swipe left; " + Turn + Shake + "prefs", FlintReady);
        string[] shows = Shows(output);
        Assert.Equal(6, Count(shows[0], "plays flintsteel_dig"));
        Assert.Equal(5, Count(shows[0], "[Speaker] FireSound plays flintsteel_pop1"));
        Assert.DoesNotContain("ModifierCount", shows[0]);
        Assert.Contains("[Speaker] FireSound plays flintsteel_pop1", shows[1]);
        Assert.Contains("[PlayerPrefs] flintsteel = 7", output);
    }

    [Fact]
    public void PlaceToolPlaysTheChosenBlocksPlaceSound()
    {
        // After one swipe left the place tool is active; a shake plays dirt's place sound, and
        // after picking ice a shake plays ice's.
        string[] shows = Shows(Example(Ready + "swipe left; " + Turn + "show; " + Shake + "send place_stone_ice OOSetManager; "
            + Shake + "swipe right; " + Turn + "show", BowReady));
        Assert.Contains("PlaceBuildText:", shows[0]);
        Assert.Contains("plays place_Dirt", shows[1]);
        Assert.Contains("plays place_Ice", shows[1]);
        Assert.DoesNotContain("PlaceBuildText", shows[1]);
    }

    [Fact]
    public void MenusSettingsTutorialsAndExits()
    {
        // A jolt of −1.2, weaker than Shake's −2, digs only after the sensitivity is lowered to
        // 0.5.
        string weak = "tilt 0 -1.2 0; frames 1; tilt 0 0 0; frames 12; ";
        string[] shows = Shows(Example(Ready + "send ModifierManager OnClickModifiers; send stone_coal OOSetManager; "
            + "send stone_coal OOChangeModifierSprite; swipe right; " + Turn + "swipe left; " + Turn + "show; wait 9; show; "
            + "send Menu MenuMoving; wait 1; show; swipe right; " + Turn + weak + "send Menu MenuMoving; wait 1; " + weak
            + "send SensitivityValue UpdateLabel 0.5; " + weak + "show; send Uneed ShowBowTut; show; wait 5; "
            + "send Uneed ShowBowTut; show; send ModifyMenu MenuMoving; wait 1; swipe right; " + Turn + "show"));
        Assert.Contains("Shake:", shows[0]);
        Assert.Contains("SettingsTut:", shows[1]);
        Assert.DoesNotContain("SettingsTut", shows[2]);
        Assert.Equal(1, Count(shows[3], "plays stone_coal_dig"));
        // With the label at 0.5, the show printed after that change starts right after the
        // previous SensitivityValue split point.
        Assert.StartsWith(" 0.5", shows[4]);
        Assert.Contains("BowTut:", shows[4]);
        Assert.DoesNotContain("BowTut", shows[5]);
        Assert.DoesNotContain("UneedPanel", shows[6]);

        string output = Example("send GameManager SwitchTextures; send ADD GoToSlimeJump; show; wait 2; "
            + "send ADD GoToSlimeJump; frames 1; send GameManager ResetPP", "Tutorial=1");
        Assert.DoesNotContain("OpenModifiersTutorial", output);
        Assert.Contains("SensitivityValue: 1", output);
        Assert.Contains("error: no active object named GameManager", output);
        Assert.Contains("[Application] Quit", Example("send GameManager ExitApp"));
        // The interstitial must be shown on the line right before the app quits.
        Assert.Matches("showInterstitial[^\n]*\n\\[Application\\] Quit", Example("wait 1; send ADD ExitAppPlusAD"));

        // In click mining, the menu opened on a locked tool does not turn mining on when it closes.
        output = Example(Ready + "send GameManager set_click_mining true; send Menu MenuMoving; wait 1; send Menu MenuMoving; wait 1; "
            + "swipe right; " + Turn + "send Menu MenuMoving; wait 1; send Menu MenuMoving; wait 1; send ClickMining ClickMine; frames 5");
        // The menu is opened on the locked tool and then closed, and a later click mine must
        // produce no oak digs.
        Assert.DoesNotContain("wood_oak_dig", output);
    }

    [Fact]
    public void AchievementsUnlockFromSavedCountsOnceSignedIn()
    {
        // Prefs cover every tool unlock and ten of each stone. Signing in through ShowAchievements
        // shows the UI, then unlocks achievement_armed and achievement_pickaxe_master right after
        // it, in that order.
        string output = Example(Ready + "send Achievements ShowAchievements; wait 3.5; prefs",
            "axeunlocked=1 bowunlocked=1 flintSteelunlocked=1 hoeunlocked=1 shovelunlocked=1 swordunlocked=1 stone_coal=10 "
            + "stone_cobblestone=10 stone_diamond=10 stone_emereald=10 stone_gold=10 stone_ice=10 stone_iron=10 stone_lapis=10 "
            + "stone_obsidian=10 stone_redstone=10");
        Assert.Matches("connect: player signed in\n\\[GooglePlay\\] ShowAchievementsUI\n"
            + "\\[GooglePlay\\] UnlockAchievement achievement_armed\n\\[GooglePlay\\] UnlockAchievement achievement_pickaxe_master", output);
        Assert.Contains("[PlayerPrefs] AArmed = 1", output);

        output = Example(Ready + "swipe left; " + Turn + "swipe left; " + Turn + "send Achievements ShowAchievements; wait 3.5; prefs",
            BowReady + " vystrelil=30");
        Assert.Contains("[GooglePlay] UnlockAchievement achievement_bow_master", output);
        Assert.Contains("[PlayerPrefs] ABow = 1", output);
    }

    [Fact]
    public void ShareRateAndCreditsReachThePhone()
    {
        string output = Example("send Share OpenShare; send Rate RateMiner; send Credits GoToPaperCutedLink; "
            + "send Credits GoOzoLink; send Credits RateMiner");
        Assert.Contains("[Android] share sheet", output);
        Assert.Contains("[Browser] open market://details?id=com.example.app", output);
        Assert.Contains("/texture_pack/paper-cut-out/", output);
        Assert.Contains("[Browser] open http://texturepack-artist.example/texture-pack/", output);
        // Credits has no RateMiner method, so the send only logs that it had no receiver.
        Assert.Contains("SendMessage RateMiner has no receiver", output);
    }

    [Fact]
    public void AdsFollowTheShippedSettings()
    {
        // Thirty frames after each swipe give the scene time to act on it between swipes.
        string swipes = Times(10, "swipe right; frames 30; ");
        Assert.Contains("[AdMob] interstitial YOUR_ADMOB_INTERSTITIAL_UNIT_ID (keywords: game, toy, sport, mobile)", Example("wait 2"));
        // With Won saved, ten swipes log two Chartboost shows; without it, none.
        Assert.Equal(2, Count(Example(Ready + swipes, "Won=1"), "[Log] Showujem Chartboost"));
        Assert.DoesNotContain("Chartboost] show", Example(Ready + swipes));
        // Prefs wiped after the win: the swipe ads still leave with the scene.
        Assert.DoesNotContain("Showujem Chartboost", Example(Ready + "send ADD ResetPP; send ADD GoToSlimeJump; frames 5; " + swipes, "Won=1"));
    }

    [Fact]
    public void BlockDataCountsOnlyPastTheThreshold()
    {
        // Nine shakes on diamond give eight digs and a pop. The two gold shakes between never
        // reach a pop, and picking diamond again resets its count. So 18 diamond shakes give 16
        // digs, 2 pops and a saved count of 2.
        string output = Example(Ready + "send stone_diamond OOSetManager; " + Times(9, Shake) + "send stone_gold OOSetManager; "
            + Times(2, Shake) + "send stone_diamond OOSetManager; " + Times(9, Shake) + "prefs");
        Assert.Equal(16, Count(output, "plays stone_diamond_dig"));
        Assert.Equal(2, Count(output, "plays stone_diamond_pop"));
        Assert.Contains("[PlayerPrefs] stone_diamond = 2", output);
        Assert.DoesNotContain("stone_gold = ", output);

        // Leaving the place tool (limit -1) or picking another block resets the count without counting.
        output = Example(Ready + "swipe left; " + Turn + Shake + "send place_stone_ice OOSetManager; swipe right; " + Turn + "prefs", BowReady);
        Assert.Contains("[PlayerPrefs] grass_dirt = 13", output);
        Assert.DoesNotContain("stone_ice = ", output);
        Assert.DoesNotContain("stone_cobblestone = ", output);
    }

    [Fact]
    public void UneedUnlocksOnlyWhenEveryRequirementHolds()
    {
        string output = Example(Ready + "swipe left; " + Turn + "swipe left; " + Turn + "show; swipe right; " + Turn + "swipe right; "
            + Turn + "swipe right; " + Turn + "prefs", "grass_dirt=12 grass_sand=5 creper=4 axeunlocked=1 " + AxeReady.Replace("10", "9"));
        Assert.Contains("Need1: 12", output);
        Assert.Contains("Need3: 5", output);
        Assert.DoesNotContain("WonText", output);
        Assert.Contains("[PlayerPrefs] bowunlocked = 0", output);
        Assert.Contains("[PlayerPrefs] placeunlocked = 0", output);
        Assert.Contains("[PlayerPrefs] axeunlocked = 0", output);

        // Five each of pig, blaze and cow unlock the shovel three swipes left.
        output = Example(Ready + Times(3, "swipe left; " + Turn) + "prefs", "pig=5 blaze=5 cow=5");
        Assert.Contains("[PlayerPrefs] shovelunlocked = 1", output);
    }

    [Fact]
    public void ModifierManagerSavesAndRestoresTheTargetPerTool()
    {
        // Coal is picked on the pickaxe, wood_jungle on the axe, and each tool saves its own
        // target. Back on the pickaxe, five shakes on coal give four digs and one pop, and the axe
        // again shows 3.
        string output = Example(Ready + "send stone_coal OOSetManager; swipe right; " + Turn + "send wood_jungle OOSetManager; "
            + "swipe left; " + Turn + Times(5, Shake) + "swipe right; " + Turn + "show; prefs", AxeReady + " wood_jungle=3");
        Assert.Contains("[PlayerPrefs] pickaxe = stone_coal", output);
        Assert.Contains("[PlayerPrefs] pickaxeMinesToPop = 4", output);
        Assert.Contains("[PlayerPrefs] axe = wood_jungle", output);
        Assert.Contains("[PlayerPrefs] axeMinesToPop = 5", output);
        Assert.Equal(4, Count(output, "plays stone_coal_dig"));
        Assert.Contains("[PlayerPrefs] stone_coal = 1", output);
        Assert.Contains("ModifierCount: 3", Shows(output)[0]);
    }

    [Fact]
    public void TexturePackFlagsSwitchAndOzoWins()
    {
        // With no saved flags, SwitchTextures saves Initial 0 and Ozo 1. With both flags at 1, it
        // saves Ozo 0 and keeps Initial.
        string output = Example("send GameManager SwitchTextures; prefs");
        Assert.Contains("[PlayerPrefs] Initial = 0", output);
        Assert.Contains("[PlayerPrefs] Ozo = 1", output);
        output = Example("send GameManager SwitchTextures; prefs", "Initial=1 Ozo=1");
        Assert.Contains("[PlayerPrefs] Initial = 1", output);
        Assert.Contains("[PlayerPrefs] Ozo = 0", output);
        // Two switches from Initial=1 alone still end with Ozo at 0.
        output = Example("send GameManager SwitchTextures; send GameManager SwitchTextures; prefs", "Initial=1");
        Assert.Contains("[PlayerPrefs] Ozo = 0", output);
    }
}
