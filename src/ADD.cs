/*
 * Loads the ad plan from url and drives ads on the starting scene. AdIdGetter splits the
 * comma-separated reply into seven static strings, which this class and AD read to pick AdMob
 * ("1"), Chartboost ("2") or nothing ("0") at each moment, with "" meaning not yet known. Awake
 * sets up AdMob and tries the start ad. Start caches a Chartboost interstitial and blocks mining
 * behind Living4ADs until an AdMob load, a Chartboost close or a timer hides it. Other ads come on
 * the first axe or sword unlock, on exit, and on every fifth swipe after a win.
 */
using ChartboostSDK;
using System.Collections;
using UnityEngine;


public class ADD : MonoBehaviour {
    public bool ads = true;
    public GameObject Living4ADs;
	/// <summary>
	/// Static copy of Debugg, set in Awake; both classes check it before logging.
	/// </summary>
	public static bool Debuging;
	public bool Debugg;

	//Ad At Start
	//0 = Nothing
	//1 = Admob
	//2 = Cb
	public static string QueryResult;
	/// <summary>
	/// These hold reply fields 0 to 6 in the order declared here, from MinerStartAd to
	/// KeywordsToAd. Being static, they keep values loaded in an earlier scene.
	/// </summary>
	public  static string MinerStartAd = "";
	public static string NaAxe = "";
	public static string NaSworde = "";
	public static string NaBowe = "";
	public static string StartSJAd = "";
	public static string SJLvLs = "";
	public static string KeywordsToAd = "";

	public string url;

	public void Awake()
	{

		Debuging = Debugg;
		
		// The coroutine yields on the download before setting anything. Unless an earlier load
		// already filled MinerStartAd, ShowniStartAD below therefore sees "" and retries through
		// NextAdCheck.
		StartCoroutine(AdIdGetter());

		if (ads)
		{
			SA_Singleton<AndroidAdMobController>.instance.Init("YOUR_ADMOB_INTERSTITIAL_UNIT_ID");
			StartCoroutine(AddKeywords());
			ShowniStartAD();
		}
	}


	void Update () {

	// VydelAdNaAxe is set to 1 before the ad shows, so this fires once per save. "" falls back to
	// Chartboost and "0" shows nothing.
	if (PlayerPrefs.GetInt(toolr.axe + "unlocked") == 1 && PlayerPrefs.GetInt("VydelAdNaAxe") == 0) {
			PlayerPrefs.SetInt ("VydelAdNaAxe", 1);
		switch (NaAxe) {
			case "1":
				ShowAdMob ();
				break;
			case "2":
				ShowChartboost ();
				break;
			case "" :
				ShowChartboost ();
				break;
			case "0":
				break;
		}
	}

	// Same once-only pattern for the sword, keyed on VydelAdNaSworde.
	if (PlayerPrefs.GetInt(toolr.sword + "unlocked") == 1 && PlayerPrefs.GetInt("VydelAdNaSworde") == 0) {
			PlayerPrefs.SetInt ("VydelAdNaSworde", 1);
			switch (NaSworde) {
			case "1":
					ShowAdMob ();
				break;
			case "2":
					ShowChartboost ();
				break;
				case "" :
					ShowChartboost ();
					break;
			case "0":
				break;
		}
	}
	}

	public void ResetPP ()
	{
		// Deleting all prefs also clears the once-only flags, so those ads can show again.
		PlayerPrefs.DeleteAll ();
	}

	void Start ()
	{
		ChartboostSDK.CBExternal.cacheInterstitial(CBLocation.Default);
		// The next Chartboost interstitial is cached as each one closes, so one is ready for the
		// next show. ExitAppPlusAD and OnDestroy remove this handler.
		ChartboostSDK.Chartboost.didCloseInterstitial += CasheAnotherOne;
		Screen.sleepTimeout = -1;
		// Mining stays off until HideL4ADs, HideL4ADs2 or WaitAndHideL4ADs turns it back on.
		Singleton<GameManager>.I.canMine = false;




		
		// A loaded AdMob ad hides the overlay; a failed load gets one retry through ShowniAD2.
		SA_Singleton<AndroidAdMobController>.instance.addEventListener("on_interstitial_ad_loaded", HideL4ADs);
		SA_Singleton<AndroidAdMobController>.instance.addEventListener("on_interstitial_ad_failed_loading", ShowniAD2);

		Living4ADs.SetActive(true);

		StartCoroutine(WaitAndHideL4ADs());
	}


	void CasheAnotherOne(CBLocation obj)
	{
		ChartboostSDK.CBExternal.cacheInterstitial(CBLocation.Default);
	}


	IEnumerator AddKeywords() {
		// KeywordsToAd is checked 0.5, 1, 2 and 2.5 s after start. The four keywords are added at
		// the first check that sees "1"; after the last check nothing is added.
		yield return new WaitForSeconds (0.5f);
		if (KeywordsToAd == "1") {
			SA_Singleton<AndroidAdMobController>.instance.AddKeyword("game");
			SA_Singleton<AndroidAdMobController>.instance.AddKeyword("toy");
			SA_Singleton<AndroidAdMobController>.instance.AddKeyword("sport");
			SA_Singleton<AndroidAdMobController>.instance.AddKeyword("mobile");
		} else {			
			yield return new WaitForSeconds (0.5f);
			if (KeywordsToAd == "1") {
				SA_Singleton<AndroidAdMobController>.instance.AddKeyword("game");
				SA_Singleton<AndroidAdMobController>.instance.AddKeyword("toy");
				SA_Singleton<AndroidAdMobController>.instance.AddKeyword("sport");
				SA_Singleton<AndroidAdMobController>.instance.AddKeyword("mobile");
			} else {
				yield return new WaitForSeconds (1f);
				if (KeywordsToAd == "1") {
					SA_Singleton<AndroidAdMobController>.instance.AddKeyword("game");
					SA_Singleton<AndroidAdMobController>.instance.AddKeyword("toy");
					SA_Singleton<AndroidAdMobController>.instance.AddKeyword("sport");
					SA_Singleton<AndroidAdMobController>.instance.AddKeyword("mobile");
				} else {			
					yield return new WaitForSeconds (0.5f);
					if (KeywordsToAd == "1") {
						SA_Singleton<AndroidAdMobController>.instance.AddKeyword("game");
						SA_Singleton<AndroidAdMobController>.instance.AddKeyword("toy");
						SA_Singleton<AndroidAdMobController>.instance.AddKeyword("sport");
						SA_Singleton<AndroidAdMobController>.instance.AddKeyword("mobile");
					}
				}
			}
		}
	}

	public static void ShowAdMob()
	{
		SA_Singleton<AndroidAdMobController>.instance.StartInterstitialAd ();
    }

	public void ShowChartboost ()
	{
		// The static coroutine needs a MonoBehaviour to run on, so this instance wrapper starts
		// it.
		StartCoroutine (ShowChartBoost());
    }


	public static IEnumerator ShowChartBoost()
	{
		if (ADD.Debuging) {
			Debug.Log ("Showujem Interstitial z ADD.cs Corutine!");
		}
		// Shows the interstitial twice, 0.5 s apart.
		ChartboostSDK.CBExternal.showInterstitial(CBLocation.Default);
		yield return new WaitForSeconds(0.5f);
		ChartboostSDK.CBExternal.showInterstitial(CBLocation.Default);
    }

	/// <summary>
	/// Runs on a click, not a close. Setting ClickolNaAd to 1 stops OnEnable from turning swipe ads
	/// on again.
	/// </summary>
	void OnInterstisialsClosedWon (CBLocation obj)
	{
		
		PlayerPrefs.SetInt ("ClickolNaAd", 1);
		Chartboost.didClickInterstitial -= OnInterstisialsClosedWon;
	}

	IEnumerator AdIdGetter() 

	{
		WWW www = new WWW(url);		
		yield return www;
		// The loop body ends in yield break, so it runs at most once. With a reply of fewer than
		// seven fields, indexing throws, and the fields after the missing one keep their old
		// values.
		while (www.isDone)
		{
			QueryResult = www.text;
			MinerStartAd = QueryResult.Split(new char[] { ',' })[0];
			NaAxe = QueryResult.Split(new char[] { ',' })[1];
			NaSworde = QueryResult.Split(new char[] { ',' })[2];
			NaBowe = QueryResult.Split(new char[] { ',' })[3];
			StartSJAd= QueryResult.Split(new char[] { ',' })[4];
			SJLvLs = QueryResult.Split(new char[] { ',' })[5];
			KeywordsToAd = QueryResult.Split(new char[] { ',' })[6];

                    yield break;
		}

	}

	public void ExitAppPlusAD(){

		if (ADD.Debuging) {
			Debug.Log ("Exiting!");
		}
        


        // Ends the re-caching, so no new interstitial is loaded on the way out. The app quits when
        // the interstitial closes or is dismissed.
        ChartboostSDK.Chartboost.didCloseInterstitial -= CasheAnotherOne;
        ChartboostSDK.Chartboost.didCloseInterstitial += InterClosed;
        ChartboostSDK.Chartboost.didDismissInterstitial += InterClosed;
        Chartboost.didFailToLoadInterstitial += FailedChartboost;

        ShowChartboost ();
       


			
	}

	/// <summary>
	/// With no internet the app quits at once. NetworkFailure and NoAdFound show AdMob and quit
	/// when it closes, and other errors leave the app running.
	/// </summary>
	private void FailedChartboost (CBLocation arg1, CBImpressionError arg2)
	{
        Chartboost.didCloseInterstitial -= InterClosed;
        Chartboost.didFailToLoadInterstitial -= FailedChartboost;
        switch (arg2)
        {
            case CBImpressionError.InternetUnavailable:

                Application.Quit();

                break;
            case CBImpressionError.NetworkFailure:
            case CBImpressionError.NoAdFound:
                SA_Singleton<AndroidAdMobController>.instance.addEventListener("on_interstitial_ad_closed", DravenexPauseGame.Quit);
                ShowAdMob();
                break;
        }
    }
	/// <summary>
	/// Counts the retries ShowniStartAD makes while MinerStartAd is still "".
	/// </summary>
	int adchecks; 

	public void ShowniStartAD ()
	{

		// Trace: calls with adchecks 0 to 4 see "" and retry a second later. The call after that
		// has adchecks 5 and shows AdMob anyway, about 5 s in. "0" and unknown values show
		// nothing.
		if (adchecks <= 4) {
		switch (MinerStartAd) {
		case "1":
			if (ADD.Debuging) {
				Debug.Log ("MinerStartAd je " + MinerStartAd);
			}
			if (ADD.Debuging) {
				Debug.Log ("Showujem Admob z ADD.cs ShowniStartAD !");
			}
			SA_Singleton<AndroidAdMobController>.instance.StartInterstitialAd ();
			break;
		case "2":
			if (ADD.Debuging) {
				Debug.Log ("MinerStartAd je " + MinerStartAd);
			}
			if (ADD.Debuging) {
				Debug.Log ("Showujem ChartBoost z ADD.cs ShowniStartAD !");
			}
            // HideL4ADs2 hides the overlay when this Chartboost ad closes.
            ChartboostSDK.Chartboost.didCloseInterstitial += HideL4ADs2;
            StartCoroutine(ShowChartBoost());
            break;
		case "" :
			StartCoroutine(NextAdCheck ());
			break;
		case "0":
			break;
		}
		} else {
			if (ADD.Debuging) {
				Debug.Log ("Could not get MinerStartAd ");
			}
			if (ADD.Debuging) {
				Debug.Log ("Showujem Admob z ADD.cs ShowniStartAD !");
			}
			SA_Singleton<AndroidAdMobController>.instance.StartInterstitialAd ();
		}
	}



	IEnumerator NextAdCheck () {
		adchecks = adchecks + 1;
		yield return new WaitForSeconds (1f);
		ShowniStartAD ();
	}

    public void InterClosed(CBLocation location) {
        Chartboost.didCloseInterstitial -= InterClosed;
        if (ADD.Debuging) {
            Debug.Log("Quiting!");
        }
        Application.Quit();
    }


	public void GoToSlimeJump() {
        // CanGoToSlimeJump is set by HideL4ADs, or by WaitAndHideL4ADs after 7 s. Level 1 is the
        // build index.
        if (Singleton<GameManager>.I.CanGoToSlimeJump) {
            Application.LoadLevel(1);
        }
    }

    void HideL4ADs2(CBLocation obj)
    {
        Singleton<GameManager>.I.canMine = true;
        Chartboost.didCloseInterstitial -= HideL4ADs2;
        Living4ADs.SetActive(false);
	}



	public void HideL4ADs ()
	{
		Singleton<GameManager>.I.canMine = true;
		// Unlike the timer path, this enables the jump at once. It also removes both AdMob
		// listeners so they fire only once.
		Singleton<GameManager>.I.CanGoToSlimeJump = true;
		SA_Singleton<AndroidAdMobController>.instance.removeEventListener("on_interstitial_ad_loaded", HideL4ADs);
		SA_Singleton<AndroidAdMobController>.instance.removeEventListener("on_interstitial_ad_failed_loading", ShowniAD2);

		Living4ADs.SetActive(false);
	}


	IEnumerator WaitAndHideL4ADs() 
	{
		// After 3 s the overlay is hidden; after 4 s more, 7 s in all, the jump is allowed.
		yield return new WaitForSeconds (3f);
		Singleton<GameManager>.I.canMine = true;
		Living4ADs.SetActive(false);
		yield return new WaitForSeconds (4f);
		Singleton<GameManager>.I.CanGoToSlimeJump = true;
    }

	IEnumerator ShowCBAfterTime (int time) 
	{
		yield return new WaitForSeconds (time);

		ChartboostSDK.CBExternal.cacheInterstitial(CBLocation.Default);

		// Shows only while the hoe is locked, the game is not won and the "Remake" scene is
		// loaded.
		if (PlayerPrefs.GetInt(toolr.hoe + "unlocked") == 0 && PlayerPrefs.GetInt("Won") == 0 && Application.loadedLevelName == "Remake")
		{
			StartCoroutine(ShowChartBoost());
		}
	}

	IEnumerator ShowujCBEvery30s (int time)
	{
		// Waits once and shows once; there is no loop.
		yield return new WaitForSeconds (time);
		ShowChartboost ();
    }

	public static void ShowniAD2() {
		SA_Singleton<AndroidAdMobController>.instance.StartInterstitialAd ();

		// Removing itself after one retry means a second AdMob failure starts nothing more.
		SA_Singleton<AndroidAdMobController>.instance.removeEventListener("on_interstitial_ad_failed_loading", ShowniAD2);

	}

	void OnEnable ()
	{
		// Swipe ads apply only after the game is won and until the player has tapped an ad. The
		// unsubscribe is unconditional, since the prefs may have changed in the meantime.
		if (PlayerPrefs.GetInt ("Won") == 1 && PlayerPrefs.GetInt ("ClickolNaAd") == 0)
        {
			EasyTouch.On_SwipeEnd += On_SwipeEnd;
			Chartboost.didClickInterstitial += OnInterstisialsClosedWon;
		}	
    }

	private int numberOfSwipesForAd = 0;

    private void On_SwipeEnd(Gesture gesture){
		
			numberOfSwipesForAd++;

		// The fifth swipe shows an ad and resets the count, so ads come on swipes 5, 10, 15 and so
		// on.
		if (numberOfSwipesForAd > 4) {
			ShowChartboost ();
			numberOfSwipesForAd = 0;
			Debug.Log ("Showujem Chartboost");
		}

    }

	void OnDisable () {
		// OnEnable subscribes again if the prefs still allow it.
		UnsubscribeEvent ();
	}

	void OnDestroy () {
		UnsubscribeEvent ();
		// Chartboost's events are static and the AdMob controller outlives the scene, so the
		// handlers that Start added go with this object.
		Chartboost.didCloseInterstitial -= CasheAnotherOne;
		Chartboost.didCloseInterstitial -= HideL4ADs2;
		SA_Singleton<AndroidAdMobController>.instance.removeEventListener("on_interstitial_ad_loaded", HideL4ADs);
		SA_Singleton<AndroidAdMobController>.instance.removeEventListener("on_interstitial_ad_failed_loading", ShowniAD2);
	}

	void UnsubscribeEvent ()
	{
		EasyTouch.On_SwipeEnd -= On_SwipeEnd;
		Chartboost.didClickInterstitial -= OnInterstisialsClosedWon;
	}

}
