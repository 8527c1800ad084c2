/*
 * Runs one round of play, from the boost shop menu to the result panel, and keeps the saved slime
 * balance and best height in PlayerPrefs. GameStart and RestartGame charge total_cost for the
 * chosen boosts, show the boost indicators and hide the menu. RestartGame fires the static
 * ResetGame event, and Start subscribes GameStart to it, so every restart also runs GameStart.
 * GameOver turns LevelSpawn.Score into a height, banks the run's slimes, records a new best and
 * reports to Google Play Games. Every third game that outlasts the three-second countdown blocks
 * restarting until an interstitial ad callback arrives.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnionAssets.FLE;

public class DravenexGame : MonoBehaviour
{
    /// <summary>
    /// Leaderboard id used by the score submission in GameOver and by DravenexGooglePlay.OnClick.
    /// </summary>
    public static string leaderboardName = "leaderboard_height";
    public const int Maximum_Boostu_1 = 2;
    public const int Maximum_Boostu_2 = 3;
    public const int Maximum_Boostu_3 = 1;
    public const int Maximum_Boostu_4 = 3;
    public const int Maximum_Boostu_5 = 3;
    public const int Maximum_Boostu_6 = 2;

    public int Item1_cost = 300;
    public int Item2_cost = 20;
    public int Item3_cost = 400;
    public int Item4_cost = 100;
    public int Item5_cost = 500;

    public string info = "Otvor tento script a zmen ceny itemov";

    /// <summary>
    /// GameOver clears this while an interstitial is pending, and RestartGame does nothing while it
    /// is false. OnRestartGameAdmob, the OnRestartGameChartboost overloads and the "0" network case
    /// set it back.
    /// </summary>
    public bool canRestart = true;
    /// <summary>
    /// Length in seconds of the coin-label tween that TwoValues starts.
    /// </summary>
    public float speed = 1f;
    /// <summary>
    /// Raised by ResetEventFire. Start subscribes GameStart, so each firing reruns the full start
    /// setup.
    /// </summary>
    public static event ResetingDel ResetGame;
    public static event ResetLevelDel ResetLevels;
    /// <summary>
    /// Filled lazily by instanciate on first access.
    /// </summary>
    private static DravenexGame m_Singleton;
    /// <summary>
    /// When set, a start keeps total_cost and the Buttons_move positions, so the same boost
    /// selection is charged again on each start. When clear, total_cost is zeroed after a single
    /// charge.
    /// </summary>
    public static bool realodboosts;
    [HideInInspector] public static int bestscore;
    public GameObject Button1;
    public GameObject Button2;
    public GameObject Button3;
    public GameObject Button4;
    public GameObject Button5;
    public GameObject Button6;
    public GameObject[] Buttons_move;
    public UILabel CoinsText;
    public int Item6_cost = 0;
    public Color32 red;
    public Color32 purple;
    public Color32 orange;
    public Color32 hardblue;
    public Color32 blue;
    public Color32 black;
    public Color32 green;
    public UILabel Title;


    public bool subed;
    public UILabel Nec_text;
    public GameObject ProgressBar;
    public GameObject ResultPanel;
    public UILabel bresult_bestscore;
    [HideInInspector] public int coins;
    public UILabel highscoreonstart;
    [HideInInspector] public int kills;
    public NGUIExample nguiexample;
    //PRemenne na "pocet_posilnovacov_nakupenych_v_shope"
    public int pocet_boost_1;
    public int pocet_boost_2;
    public int pocet_boost_3;
    public int pocet_boost_4;
    public int pocet_boost_5;
    public int pocet_boost_6;


    public UILabel result_coins;
    public UILabel result_score;
    public UISprite life1;
    public UISprite life2;
    public UISprite clickjump1;
    public UISprite clickjump2;
    public UISprite clickjump3;
    public GameObject LivingFromAds;
    public UIWidget[] shopBGs;
    public UIWidget[] backgrounds;
    public GameObject PauseButton;
    public GameObject NotEnoughCoinsPanel;

    [HideInInspector] public int score; // current number of points earned (LevelSpawn score * 14)
    public test testscript;
    /// <summary>
    /// Price sum of the boosts picked in the menu. It is compared with the saved balance before
    /// each start and then charged through AddCoins with its sign flipped.
    /// </summary>
    public int total_cost;
    public bool CanUsePowerups;
    public GameObject[] frosts;
    /// <summary>
    /// Records whether the frosts objects are on, so GameStart switches them only when the state
    /// changes and GameOver can switch them off.
    /// </summary>
    private bool frostyactivated;
    public UI2DSprite[] Coins_in_store;
    public DravenexSkinBuy waoskinbuy;
    public Sprite greenslime;
    public Sprite redcoin;
    public Sprite pinkcoin;
    public Sprite orangecoin;
    public Sprite hardbluecoin;
    public Sprite bluecoin;
    public Sprite blackcoin;

    public bool TouchControll;
    public GameObject LEFT_in_MENU;
    public GameObject RIGHT_in_MENU;
    public GameObject LEFT_in_GAME;
    public GameObject RIGHT_in_GAME;
    public GameObject ClickJumpingBar;
    public GameObject PlayButton;

    /// <summary>
    /// Counts games that ended after the 3-second countdown ran out. GameOver resets it to 0 and
    /// requests an interstitial once it reaches 3.
    /// </summary>
    public int longgame;

    /// <summary>
    /// Countdown set to 3 by GameStart and decremented in Update while timer is true. GameOver only
    /// checks whether it dropped below zero.
    /// </summary>
    public float time;
    public bool timer;

    /// <summary>
    /// Waits the given number of seconds and then asks Google Play Games to connect. GPLogin starts
    /// it with a 1-second delay.
    /// </summary>
    private IEnumerator DelayedGPConnect(float waitingtime)
    {
        yield return new WaitForSeconds(waitingtime);
        GooglePlayConnection.instance.connect();
    }

    public GameObject Tutorial;
    public GameObject text200;

    /// <summary>
    /// Returns the cached instance, or on first use finds the component on the scene object named
    /// Example. If no such object exists, GameObject.Find returns null and the GetComponent call
    /// throws.
    /// </summary>
    public static DravenexGame instanciate
    {
        get { return m_Singleton ?? (m_Singleton = GameObject.Find("Example").GetComponent<DravenexGame>()); }
    }

    /// <summary>
    /// Runs every frame: it counts down the start timer and keeps total_cost from going negative.
    /// </summary>
    void Update()
    {

        if(Input.GetKeyDown (KeyCode.L))
        {
            TwoValues(speed, 0, 80000);
        }
        if (timer)
        {
            time -= Time.deltaTime;
        }
        // A negative total_cost would pass the balance check and then, negated in AddCoins, add
        // slimes instead of spending them.
        if (total_cost < 0)
        {
            total_cost = 0;
        }
    }

    /// <summary>
    /// The null check covers the case where nothing has subscribed yet, for example before Start
    /// has run.
    /// </summary>
    public static void ResetEventFire()
    {
        if(ResetGame!=null)
            ResetGame();
    }

	// Use this for initialization
	void Awake ()
	{
        // Awake runs before any Start, so the score is reset and the labels show saved values
        // before the first GameStart.
        LevelSpawn.Score = 0;
        DravenexSkinBuy.Zmenslimecolorsinmenu(PlayerPrefs.GetInt("Skin"));

	    CoinsText.text = PlayerPrefs.GetInt("coins").ToString(System.Globalization.CultureInfo.InvariantCulture);
	    highscoreonstart.text = PlayerPrefs.GetInt("highscore").ToString(System.Globalization.CultureInfo.InvariantCulture);

        // Initialises the AdMob controller before AddKeywords adds targeting keywords to it.
        AndroidAdMobController.instance.Init("ca-app-pub-0000000000000000/0000000000");
        StartCoroutine(AddKeywords());
	}

    /// <summary>
    /// Polls ADD.KeywordsToAd at about 0.5, 1, 2 and 2.5 seconds and adds the four keywords once,
    /// on the first poll where the value equals "1". If the value is null at the start, the
    /// coroutine ends at once. If it never becomes "1", no keywords are added.
    /// </summary>
    private IEnumerator AddKeywords()
    {
        if (ADD.KeywordsToAd == null)
            yield break;

        yield return new WaitForSeconds(0.5f);
        if(ADD.KeywordsToAd =="1")
        {
            AndroidAdMobController.instance.AddKeyword("game");
            AndroidAdMobController.instance.AddKeyword("toy");
            AndroidAdMobController.instance.AddKeyword("sport");
            AndroidAdMobController.instance.AddKeyword("mobile");
            yield break;
        }
        yield return new WaitForSeconds(0.5f);
        if (ADD.KeywordsToAd == "1")
        {
            AndroidAdMobController.instance.AddKeyword("game");
            AndroidAdMobController.instance.AddKeyword("toy");
            AndroidAdMobController.instance.AddKeyword("sport");
            AndroidAdMobController.instance.AddKeyword("mobile");
            yield break;
        }
        yield return new WaitForSeconds(1f);

        if (ADD.KeywordsToAd == "1")
        {
            AndroidAdMobController.instance.AddKeyword("game");
            AndroidAdMobController.instance.AddKeyword("toy");
            AndroidAdMobController.instance.AddKeyword("sport");
            AndroidAdMobController.instance.AddKeyword("mobile");
            yield break;
        }
        yield return new WaitForSeconds(0.5f);
        if (ADD.KeywordsToAd == "1")
        {
            AndroidAdMobController.instance.AddKeyword("game");
            AndroidAdMobController.instance.AddKeyword("toy");
            AndroidAdMobController.instance.AddKeyword("sport");
            AndroidAdMobController.instance.AddKeyword("mobile");
            yield break;
        }
    }

    /// <summary>
    /// Subscribes GameStart so that every ResetEventFire, such as the one from RestartGame, runs
    /// the full start setup.
    /// </summary>
    void Start ()
    {
        ResetGame += GameStart;
        nguiexample = gameObject.GetComponent<NGUIExample>();
    }

    /// <summary>
    /// PlayerPrefs.GetInt returns 0 for a missing key, so the tutorial shows until some code stores
    /// a non-zero Tut value.
    /// </summary>
    public void ShowTutorial()
    {
        if (PlayerPrefs.GetInt("Tut") == 0)
        {
            Tutorial.SetActive(true);
            
        }

    }
    /// <summary>
    /// Used as an interstitial closed/failed listener, so it first removes itself from both events.
    /// Only when the GPLogin flag is 0 does it schedule a Google Play Games connect and set the
    /// flag to 1. Both branches call ad.Spusti_sponsorPayPlugin2.
    /// </summary>
    public void GPLogin()
    {
        AndroidAdMobController.instance.removeEventListener("on_interstitial_ad_closed", GPLogin);
        AndroidAdMobController.instance.removeEventListener("on_interstitial_ad_failed_loading", GPLogin);
        if (PlayerPrefs.GetInt("GPLogin") == 0)
        {
            StartCoroutine(DelayedGPConnect(1));
            ad.Spusti_sponsorPayPlugin2();
            PlayerPrefs.SetInt("GPLogin", 1);
        }
        else
        {
            ad.Spusti_sponsorPayPlugin2();
        }

    }

    /// <summary>
    /// Clearing the flag makes the next GPLogin connect again.
    /// </summary>
    public static void LoginNextTime()
    {
        PlayerPrefs.SetInt("GPLogin", 0);
    }




    public void AddCoins(int addedcoins)
    {
        AddSlimes(addedcoins);
    }

    public AD ad;

    /// <summary>
    /// Saves the new balance and animates the label from the old amount to the new one; a negative
    /// argument spends. Example: with 500 saved, GameStart passes -300, so the label counts down to
    /// 200 and 200 is saved.
    /// </summary>
    private void AddSlimes(int slimes)
    {
        int oldslimemount = PlayerPrefs.GetInt("coins");
        int newslimemount = oldslimemount + slimes;
        TwoValues(1, oldslimemount, newslimemount);

        PlayerPrefs.SetInt("coins", newslimemount);
    }

    /// <summary>
    /// Starts an iTween value tween named TwoValues on this object. iTween calls ItweenSucks with
    /// each value between from and to.
    /// </summary>
    private void TwoValues(float time, int from, int to)
    {
        Hashtable args = iTween.Hash("name", "TwoValues",
                     "from", from,
                     "to", to,
                     "time", speed,
                     "onupdate", "ItweenSucks");
        iTween.ValueTo(gameObject, args);
    }

    /// <summary>
    /// iTween finds this onupdate target by its method name, so renaming it stops the coin label
    /// animation. The cast truncates toward zero.
    /// </summary>
    private void ItweenSucks(float value)
    {
        CoinsText.text = ((int) value).ToString(System.Globalization.CultureInfo.InvariantCulture);
    }

    public void ChangeTitleColor(Color32 color)
    {
        Title.color = color;
    }

    /// <summary>
    /// Resets the countdown and refreshes the labels, then syncs the frost, life and click-jump
    /// indicators with the boost counts. Finally it either shows the not-enough-coins panel or
    /// applies the boosts and charges total_cost.
    /// </summary>
    public void GameStart()
    {
        // Removing a handler that was never added has no effect, so these lines are harmless on
        // the first start.
        ChartboostSDK.Chartboost.didFailToLoadInterstitial -= ad.OnCHBFailCashe;
        ChartboostSDK.Chartboost.didCloseInterstitial -= ad.Oninterstitialclosed;
        subed = false;
        time = 3;
        timer = true;
        CanUsePowerups = true;
        CoinsText.text = PlayerPrefs.GetInt("coins").ToString(System.Globalization.CultureInfo.InvariantCulture);
        highscoreonstart.text = PlayerPrefs.GetInt("highscore").ToString(System.Globalization.CultureInfo.InvariantCulture);
        PauseButton.SetActive(true);

        

        // Frost objects change only on a transition: they turn on when at least one of boost 2 is
        // owned and turn off when the count returns to 0.
        if (instanciate.pocet_boost_2 >= 1 && !frostyactivated)
        {
            foreach (GameObject fros in frosts)
            {
                fros.SetActive(true);
            }
            frostyactivated = true;
        }
        else if (frostyactivated && instanciate.pocet_boost_2 == 0)
        {
            foreach (GameObject fros in frosts)
            {
                fros.SetActive(false);
            }
            frostyactivated = false;
        }

        // Counts 0 to 2 map to the two life icons. Any other value leaves the icons as they were.
        if (instanciate.pocet_boost_1 == 1)
        {
            life1.enabled = true;
            life2.enabled = false;
        }
        if (instanciate.pocet_boost_1 == 2)
        {
            life1.enabled = true;
            life2.enabled = true;
        }
        if (instanciate.pocet_boost_1 == 0)
        {
            life1.enabled = false;
            life2.enabled = false;
        }

        // Counts 1 to 3 only switch icons on, so they depend on GameOver having switched all three
        // off after the previous game.
        switch (instanciate.pocet_boost_4)
        {
            case 1:
                clickjump1.enabled = true;
                break;
            case 2:
                clickjump1.enabled = true;
                clickjump2.enabled = true;
                break;
            case 3:
                clickjump1.enabled = true;
                clickjump2.enabled = true;
                clickjump3.enabled = true;
                break;
            default:
                clickjump1.enabled = false;
                clickjump2.enabled = false;
                clickjump3.enabled = false;
                break;
        }


        // When the balance is short, nothing is reset or charged and the menu stays open behind
        // the panel. Example: 250 slimes against a total_cost of 300 shows the panel.
        if (PlayerPrefs.GetInt("coins") < total_cost)
        {
            NotEnoughCoins();
        }
        else
        {
            score = 0;
            coins = 0;
            kills = 0;
            // Normal path: the Buttons_move are put back and total_cost is zeroed after the
            // charge, so a later restart through ResetGame charges 0.
            if (!realodboosts)
            {
                
                    testscript.CheckAndApplyBoost();
                    AddCoins(total_cost*-1); // !!!!! ok this is made for game to continue whit everything set up. In menu changing boost cant modify other boosts
                foreach (GameObject button_move in Buttons_move)
                {
                    button_move.GetComponent<DravenexBackToInitialPosition>().resetpositionmanualy();
                }
                    total_cost = 0;
                    nguiexample.HideMainMenu();
                
            }
            else if (realodboosts)
            {
                    // The selection and total_cost are kept here, so this start charges the full
                    // total_cost again.
                    testscript.CheckAndApplyBoost();
                    AddCoins(total_cost * -1);
                    nguiexample.HideMainMenu();
               
            }
        }

    }
    public int pocetslimes;
    /// <summary>
    /// Ignored while canRestart is false. If the balance covers total_cost, it zeroes the run
    /// counters and sets Container.resetlevel to 1. In the normal path it charges and zeroes
    /// total_cost before ResetEventFire, so the GameStart that follows charges 0. In the
    /// realodboosts path the charge happens inside GameStart.
    /// </summary>
    public void RestartGame()
    {
       
        if (canRestart)
        {
            
            if (PlayerPrefs.GetInt("coins") < total_cost)
            {
                NotEnoughCoins();
            }
            else
            {
                score = 0;
                coins = 0;
                kills = 0;
                nguiexample.HideMainMenu();
                PauseButton.SetActive(true);
                Container.resetlevel = 1;
                if (!realodboosts)
                {

                    AddCoins(total_cost * -1); // !!!!! ok this is made for game to continue whit everything set up. In menu changing boost cant modify other boosts
                    total_cost = 0;
                    ResetEventFire();
                    foreach (GameObject button_move in Buttons_move)
                    {
                        button_move.GetComponent<DravenexBackToInitialPosition>().resetpositionmanualy();
                    }

                }
                else if (realodboosts)
                {
                    ResetEventFire();

                }
                
            }
            // The labels are refreshed even when the not-enough-coins panel was shown.
            CoinsText.text = PlayerPrefs.GetInt("coins").ToString(System.Globalization.CultureInfo.InvariantCulture);
            highscoreonstart.text = PlayerPrefs.GetInt("highscore").ToString(System.Globalization.CultureInfo.InvariantCulture);
            
        }
    }

    /// <summary>
    /// Registered in GameOver for both loaded and failed loading, so restarting is allowed again as
    /// soon as the interstitial is ready or cannot load. It removes both listeners so it runs once.
    /// </summary>
    private void OnRestartGameAdmob()
    {
        AndroidAdMobController.instance.removeEventListener("on_interstitial_ad_loaded", OnRestartGameAdmob);
        AndroidAdMobController.instance.removeEventListener("on_interstitial_ad_failed_loading", OnRestartGameAdmob);
        canRestart = true;
    }

    /// <summary>
    /// This overload matches didFailToLoadInterstitial, which also passes an error. Both overloads
    /// remove both subscriptions by method group, so the pair added in GameOver is cleared
    /// whichever event fires first.
    /// </summary>
    private void OnRestartGameChartboost(ChartboostSDK.CBLocation arg1, ChartboostSDK.CBImpressionError arg2)
    {
        ChartboostSDK.Chartboost.didCloseInterstitial -= OnRestartGameChartboost;
        ChartboostSDK.Chartboost.didFailToLoadInterstitial -= OnRestartGameChartboost;
        canRestart = true;
    }

    private void OnRestartGameChartboost(ChartboostSDK.CBLocation obj)
    {
        ChartboostSDK.Chartboost.didCloseInterstitial -= OnRestartGameChartboost;
        ChartboostSDK.Chartboost.didFailToLoadInterstitial -= OnRestartGameChartboost;
        canRestart = true;
    }

    /// <summary>
    /// Stops the countdown, may hold restarts behind an ad, computes the height and run slimes, and
    /// turns off the boost visuals. It then saves the best and the balance, fills the result texts,
    /// reports to Play Games and shows the result panel.
    /// </summary>
    public void GameOver()
    {
        
        timer = false;

        // A game counts only if it ended after the 3-second countdown ran out. On the third such
        // game longgame reaches 3, is reset to 0, and an interstitial is requested.
        if (time < 0)
        {
            longgame = longgame + 1;
        }
        if (longgame >= 3)
        {
            longgame = 0;
            canRestart = false;
            // ADD.SJLvLs picks the network: "1" is AdMob, "2" or an empty string is Chartboost,
            // and "0" shows no ad, so restarting is allowed at once. The listeners are added
            // before the show call.
            switch (ADD.SJLvLs)
            {
                case "1":
                    AndroidAdMobController.instance.addEventListener("on_interstitial_ad_loaded", OnRestartGameAdmob);
                    AndroidAdMobController.instance.addEventListener("on_interstitial_ad_failed_loading", OnRestartGameAdmob);
                    ADD.ShowAdMob();
                    break;
                case "2":
                    ChartboostSDK.Chartboost.didCloseInterstitial += OnRestartGameChartboost;
                    ChartboostSDK.Chartboost.didFailToLoadInterstitial += OnRestartGameChartboost;
                    AD.ShowChartBoost();
                    break;
                case "":
                    ChartboostSDK.Chartboost.didCloseInterstitial += OnRestartGameChartboost;
                    ChartboostSDK.Chartboost.didFailToLoadInterstitial += OnRestartGameChartboost;
                    AD.ShowChartBoost();
                    break;
                case "0":
                    canRestart = true;
                    break;
            }
        }
        
        





        // Example: a LevelSpawn.Score of 15 gives a height of 210, which is exactly the Loser
        // threshold.
        score = LevelSpawn.Score*14;
        coins = testscript.Coins;

        if(frostyactivated)
        {
            foreach (GameObject fros in frosts)
            {
                fros.SetActive(false);
            }
            frostyactivated = false;
        }

        clickjump1.enabled = false;
        clickjump2.enabled = false;
        clickjump3.enabled = false;

        // The leaderboard gets a score only when it is a new local best and Play Games is
        // connected at that moment; an offline best is sent only from DravenexGooglePlay.OnClick.
        if (score > PlayerPrefs.GetInt("highscore"))
        {
            PlayerPrefs.SetInt("highscore", score);
            bestscore = PlayerPrefs.GetInt("highscore");
            highscoreonstart.text = bestscore.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED)
                GooglePlayManager.instance.SubmitScore(leaderboardName, score);
        }
        // Run slimes are banked on every game over, whether or not the run set a new best.
        PlayerPrefs.SetInt("coins", PlayerPrefs.GetInt("coins") + coins);
        result_score.text = "Height: "+score;
        result_coins.text = "Slimes: "+coins;
        bresult_bestscore.text = "Best Height: " + PlayerPrefs.GetInt("highscore");

// Achievement
        if (GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED)
        {
            // Every game over while connected counts toward the Gamer achievement, new best or
            // not.
            GooglePlayManager.instance.IncrementAchievementById(DravenexGooglePlay.achievement_Gamer, 1);

            // The thresholds are checked independently, so one high run unlocks every lower tier.
            if (score <= DravenexGooglePlay.score_potrebne_na_achievement_Loser)
            {
                GooglePlayManager.instance.UnlockAchievement(DravenexGooglePlay.achievement_Loser_name);
            }
            if (score >= DravenexGooglePlay.score_potrebne_na_achievement_Skybreaker)
            {
                GooglePlayManager.instance.UnlockAchievement(DravenexGooglePlay.achievement_Skybreaker_name);
            }
            if (score >= DravenexGooglePlay.score_potrebne_na_achievement_Spaceflight)
            {
                GooglePlayManager.instance.UnlockAchievement(DravenexGooglePlay.achievement_Spaceflight_name);
            }
            if (score >= DravenexGooglePlay.score_potrebne_na_achievement_Spaceman)
            {
                GooglePlayManager.instance.UnlockAchievement(DravenexGooglePlay.achievement_Spaceman_name);
            }
            if (score >= DravenexGooglePlay.score_potrebne_na_achievement_Unstoppable)
            {
                GooglePlayManager.instance.UnlockAchievement(DravenexGooglePlay.achievement_Unstoppable_name);
            }
            if (score >= DravenexGooglePlay.score_potrebne_na_achievement_Where_is_my_spaceship)
            {
                GooglePlayManager.instance.UnlockAchievement(DravenexGooglePlay.achievement_Where_is_my_spaceship_name);
            }
            // Example: a run that collects 1200 slimes unlocks Hunter and Killer but not Murderer.
            if (coins >= DravenexGooglePlay.kills_potrebne_na_achievement_Hunter)
            {
                GooglePlayManager.instance.UnlockAchievement(DravenexGooglePlay.achievement_Hunter_name);
            }
            if (coins >= DravenexGooglePlay.kills_potrebne_na_achievement_Killer)
            {
                GooglePlayManager.instance.UnlockAchievement(DravenexGooglePlay.achievement_Killer_name);
            }
            if (coins >= DravenexGooglePlay.kills_potrebne_na_achievement_Murderer)
            {
                GooglePlayManager.instance.UnlockAchievement(DravenexGooglePlay.achievement_Murderer_name);
            }
        }

        CoinsText.text = PlayerPrefs.GetInt("coins").ToString(System.Globalization.CultureInfo.InvariantCulture);
        highscoreonstart.text = PlayerPrefs.GetInt("highscore").ToString(System.Globalization.CultureInfo.InvariantCulture);

        
        // Hiding the pause button here pairs with GameStart and RestartGame turning it back on.
        ResultPanel.SetActive(true);
        ProgressBar.SetActive(true);
        PauseButton.SetActive(false);
    }

    /// <summary>
    /// [99ff00] and [-] are NGUI color tags that start and end the green numbers. The needed amount
    /// is read from total_cost through instanciate.
    /// </summary>
    public void NotEnoughCoins()
    {
        Nec_text.text = "You have [99ff00]" + PlayerPrefs.GetInt("coins") +
                     "[-] slimes and you need [99ff00]" + instanciate.total_cost +
                     "[-] slimes to buy the boosts. Change your boosts or get more slimes. Would you like to buy some?";
        NGUITools.SetActive(nguiexample.NotEnoughCoinsPanel.gameObject, true);
    }

    /// <summary>
    /// Uses the same panel with a skin price. It hides the ChangeBoosts child and moves BuySlimes
    /// to (0, -95, 0); FindChild returns null and the call throws if either child name is missing.
    /// </summary>
    public void NotEnoughCoins_forSkin(int cost)
    {
        Nec_text.text = "You have [99ff00]" + PlayerPrefs.GetInt("coins") +
                     "[-] slimes and you need [99ff00]" + cost +
                     "[-] slimes to buy the skin. Would you like to buy some?";
        NGUITools.SetActive(nguiexample.NotEnoughCoinsPanel.gameObject, true);
        NotEnoughCoinsPanel.transform.FindChild("ChangeBoosts").gameObject.SetActive(false);
        NotEnoughCoinsPanel.transform.FindChild("BuySlimes").gameObject.transform.localPosition = new Vector3(0,-95,0);
    }

    /// <summary>
    /// DravenexGlassesBuy also calls this when the glasses cost more than the balance.
    /// </summary>
    public void NotEnoughCoins_forHat(int cost)
    {
        Nec_text.text = "You have [99ff00]" + PlayerPrefs.GetInt("coins") +
                     "[-] slimes and you need [99ff00]" + cost +
                     "[-] slimes to buy the hat. Would you like to buy some?";
        NGUITools.SetActive(nguiexample.NotEnoughCoinsPanel.gameObject, true);
        NotEnoughCoinsPanel.transform.FindChild("ChangeBoosts").gameObject.SetActive(false);
        NotEnoughCoinsPanel.transform.FindChild("BuySlimes").gameObject.transform.localPosition = new Vector3(0, -95, 0);
    }

    public delegate void ResetingDel();

    /// <summary>
    /// The handler is copied to a local before the null check, so an unsubscribe between the check
    /// and the call cannot lead to calling null.
    /// </summary>
    public static void ResetLevelsFire()
    {
        var handler = ResetLevels;
        if (handler != null) handler();
    }

    public delegate void ResetLevelDel();
    
}
