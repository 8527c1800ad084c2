/*
 * Runs the in-game ad sequence: Start keeps the screen awake, registers a Google Play login
 * listener and, when the "Tut" pref is 1, schedules the start ad. StartSJAd picks AdMob,
 * Chartboost or Fyber from ADD.StartSJAd. Each route ends in a Spusti_sponsorPayPlugin overload,
 * which starts Fyber and then asks for video offers through ReqAD. Offer responses set novids, and
 * Chartboost load failures count up until a Fyber video plays instead. A finished video pays 200
 * coins, and runujem stops a new offer request from starting while one is still running.
 */
using System.Collections;
using UnityEngine;


	public class AD : MonoBehaviour {
	/// <summary>
	/// The three Spusti_sponsorPayPlugin overloads set this on their first call and return at once
	/// on every later call, so through them WaitThenInitFyber runs only once;
	/// Spusti_sponsorPayPlugin2 does not read it.
	/// </summary>
	public bool FyberAlreadyInited;
	/// <summary>
	/// Shows a status message when a video is aborted or ends in an error.
	/// </summary>
	public UILabel text;

		private int chartboostFailures;
		/// <summary>
		/// True from the moment ReqAD starts until it finishes. OnCHBFailCashe also clears it when
		/// it stops ReqAD early.
		/// </summary>
		private bool runujem;

		/// <summary>
		/// Set in Start or later by Update; the Brand Engage handlers are attached by whichever of
		/// the two first finds it.
		/// </summary>
		private SponsorPay.SponsorPayPlugin sponsorPayPlugin;

	void Start ()
	{
        
		// -1 is Unity's SleepTimeout.NeverSleep, which keeps the screen on.
		Screen.sleepTimeout = -1;
		
		sponsorPayPlugin = SponsorPayPluginMonoBehaviour.PluginInstance;
		
        SA_Singleton<GooglePlayConnection>.instance.addEventListener ("player_connected", DravenexGame.LoginNextTime);

        // ShowStartSJAd waits 3 s before calling StartSJAd.
        if (PlayerPrefs.GetInt ("Tut") == 1) {
			StartCoroutine ("ShowStartSJAd");
		}

		// Hides the LivingFromAds object after 2 s, whatever the ads do.
		StartCoroutine ("WaitAndHideL4ADs");
	
		// A plugin not created yet gets these handlers from Update once it exists.
		if (sponsorPayPlugin != null)
		{
			sponsorPayPlugin.OnBrandEngageResultReceived += OnMBEResultReceived;
			sponsorPayPlugin.OnBrandEngageRequestResponseReceived += OnSPBrandEngageResponseReceived;
		}
        // These two handlers stay subscribed until a game starts or this object is destroyed;
        // GoToStartPanel adds them again. Every closed Chartboost interstitial meanwhile pays 70
        // coins.
        ChartboostSDK.Chartboost.didFailToLoadInterstitial +=OnCHBFailCashe;
        ChartboostSDK.Chartboost.didCloseInterstitial += Oninterstitialclosed;
        DravenexGame.instanciate.subed = true;

    }


	// ReSharper disable once InconsistentNaming
    public void StartSJAd()
	{

	// ADD.AdIdGetter fills this from the fifth comma-separated field of the server reply. "1"
	// shows AdMob, "2" shows Chartboost and then Fyber, "" shows AdMob and "0" goes straight to
	// Fyber; any other value does nothing.
	switch (ADD.StartSJAd)
	{
	case "1":
			if (ADD.Debuging) {
				Debug.Log ("StartSJAd je " + ADD.StartSJAd + " z 1");
			}
            
			// Closing the ad calls HideL4ADs, which starts Fyber. A failed load calls AdMobFailed,
			// which falls back to Chartboost and Fyber.
			SA_Singleton<AndroidAdMobController>.instance.addEventListener("on_interstitial_ad_closed", HideL4ADs);
			SA_Singleton<AndroidAdMobController>.instance.addEventListener("on_interstitial_ad_failed_loading", AdMobFailed);
			AdMob ();
		break;
		
	case "2":
			if (ADD.Debuging) {
				Debug.Log ("StartSJAd je " + ADD.StartSJAd + " z 2");
			}
			 ShowChartBoost();
			// Fyber starts on either a load failure or a close, through the two-argument and
			// one-argument overloads; whichever fires first removes both.
			ChartboostSDK.Chartboost.didFailToLoadInterstitial += Spusti_sponsorPayPlugin;
			ChartboostSDK.Chartboost.didCloseInterstitial += Spusti_sponsorPayPlugin;
		break;

		case ""	:
			if (ADD.Debuging) {
				Debug.Log ("StartSJAd je Nothing");
			}
			AdMob ();

		break;
		
		case "0":
			
			Spusti_sponsorPayPlugin ();
			
			break;
		}
	}

	//StartSJAd
	IEnumerator ShowStartSJAd()
	{
		yield return new WaitForSeconds (3f);
		StartSJAd ();
	}


	/// <summary>
	/// Matches the didFailToLoadInterstitial signature.
	/// </summary>
	void Spusti_sponsorPayPlugin (ChartboostSDK.CBLocation arg1, ChartboostSDK.CBImpressionError arg2)
	{
		if (FyberAlreadyInited) {return;}
		FyberAlreadyInited = true;
		
		ChartboostSDK.Chartboost.didCloseInterstitial -= Spusti_sponsorPayPlugin;
		ChartboostSDK.Chartboost.didFailToLoadInterstitial -= Spusti_sponsorPayPlugin;
		
		SA_Singleton<GooglePlayConnection>.instance.removeEventListener ("connection_result_received", Spusti_sponsorPayPlugin);
		
		// WaitThenInitFyber starts the plugin after a short delay and then requests offers.
		StartCoroutine ("WaitThenInitFyber");
		
		SA_Singleton<ImmersiveMode>.instance.EnableImmersiveMode ();
	}

	/// <summary>
	/// Matches the didCloseInterstitial signature.
	/// </summary>
	void Spusti_sponsorPayPlugin (ChartboostSDK.CBLocation cbLocation)
	{
		if (FyberAlreadyInited) {return;}

		FyberAlreadyInited = true;

		ChartboostSDK.Chartboost.didFailToLoadInterstitial -= Spusti_sponsorPayPlugin;
		ChartboostSDK.Chartboost.didCloseInterstitial -= Spusti_sponsorPayPlugin;

		SA_Singleton<GooglePlayConnection>.instance.removeEventListener ("connection_result_received", Spusti_sponsorPayPlugin);

		StartCoroutine ("WaitThenInitFyber");

		SA_Singleton<ImmersiveMode>.instance.EnableImmersiveMode ();
	}

	/// <summary>
	/// Used for direct calls; it leaves the Chartboost subscriptions alone.
	/// </summary>
	void Spusti_sponsorPayPlugin()
	{
		if (FyberAlreadyInited) {return;}
		
		FyberAlreadyInited = true;
		
		
		SA_Singleton<GooglePlayConnection>.instance.removeEventListener ("connection_result_received", Spusti_sponsorPayPlugin);
		
		StartCoroutine ("WaitThenInitFyber");
		
		SA_Singleton<ImmersiveMode>.instance.EnableImmersiveMode ();
	}

	/// <summary>
	/// Skips the FyberAlreadyInited guard, so each call starts WaitThenInitFyber and calls
	/// sponsorPayPlugin.Start again.
	/// </summary>
	public void Spusti_sponsorPayPlugin2()
	{
		StartCoroutine ("WaitThenInitFyber");
		
		SA_Singleton<ImmersiveMode>.instance.EnableImmersiveMode ();
	}

	public void AdAfterTut()
	{
		StartCoroutine("AdAfterTutC");
    }

	public IEnumerator AdAfterTutC()
	{
		// Same as the start ad, but after 6.5 s instead of 3 s.
		yield return new WaitForSeconds(6.5f);
		StartSJAd();
	}


	public void AdMob()
	{
		if (ADD.Debuging) {
			Debug.Log ("Showujem AdMob z AD.cs AdMob");
		}
		SA_Singleton<AndroidAdMobController>.instance.StartInterstitialAd ();
	}

	public void AdMobFailed ()
	{
        // The listener is removed first, so a later AdMob load failure does not run this fallback
        // again.
        SA_Singleton<AndroidAdMobController>.instance.removeEventListener("on_interstitial_ad_failed_loading", AdMobFailed);
        if (ADD.Debuging) {
			Debug.Log ("Admob Failed Showujem Chartboost");
		}
		ShowChartBoost();
		Spusti_sponsorPayPlugin ();
    }

	public static void ShowChartBoost()
	{
		if (ADD.Debuging) {
			Debug.Log ("Showuje ChartBoost z AD.cs CharboostFunction!");
		}
		ChartboostSDK.Chartboost.showInterstitial (ChartboostSDK.CBLocation.Default);
        // Each call adds CasheCB, which removes itself on the next close and caches a fresh
        // interstitial.
        ChartboostSDK.Chartboost.didCloseInterstitial += CasheCB;
    }

    private static void CasheCB(ChartboostSDK.CBLocation obj)
    {
        ChartboostSDK.Chartboost.didCloseInterstitial -= CasheCB;
        ChartboostSDK.Chartboost.cacheInterstitial(ChartboostSDK.CBLocation.Default);
    }

    void Update ()
	{
		// The plugin instance can still be null when Start runs, so it is looked up again every
		// frame until it exists, and then gets the handlers Start could not add.
		if (sponsorPayPlugin == null)
		{
			sponsorPayPlugin = SponsorPayPluginMonoBehaviour.PluginInstance;
			if (sponsorPayPlugin != null)
			{
				sponsorPayPlugin.OnBrandEngageResultReceived += OnMBEResultReceived;
				sponsorPayPlugin.OnBrandEngageRequestResponseReceived += OnSPBrandEngageResponseReceived;
			}
		}
	}

	void OnDestroy ()
	{
		// Chartboost's events are static and the plugin outlives the scene, so a scene loaded
		// again would otherwise keep this object's handlers beside the new ones.
		ChartboostSDK.Chartboost.didFailToLoadInterstitial -= OnCHBFailCashe;
		ChartboostSDK.Chartboost.didCloseInterstitial -= Oninterstitialclosed;
		ChartboostSDK.Chartboost.didFailToLoadInterstitial -= Spusti_sponsorPayPlugin;
		ChartboostSDK.Chartboost.didCloseInterstitial -= Spusti_sponsorPayPlugin;
		if (sponsorPayPlugin != null)
		{
			sponsorPayPlugin.OnBrandEngageResultReceived -= OnMBEResultReceived;
			sponsorPayPlugin.OnBrandEngageRequestResponseReceived -= OnSPBrandEngageResponseReceived;
		}
	}

	public void HideL4ADs ()
	{
        
        // The AdMob interstitial has closed, so the overlay is hidden and Fyber started. Removing
        // the listener keeps later AdMob closes from repeating this.
        DravenexGame.instanciate.LivingFromAds.SetActive(false);

        Spusti_sponsorPayPlugin();
		SA_Singleton<AndroidAdMobController>.instance.removeEventListener("on_interstitial_ad_closed", HideL4ADs);
    }


        public void OnSPBrandEngageResponseReceived(bool offersAvailable)
        {
            // novids records whether the last offer request found videos; OnCHBFailCashe reads it.
            if (offersAvailable == false)
            {
				if (ADD.Debuging) {
					Debug.Log ("offersAvailable == false davam no vids na true");
				}
				novids = true;
        }

        // A response with no offers retries through ReqAD unless one is already running. ReqAD
        // sets runujem before its first yield, so a second empty response during those 4 s only
        // sets novids again.
        if (offersAvailable == false && runujem == false)
        {
            StartCoroutine("ReqAD");
			if (ADD.Debuging) {
				Debug.Log ("offersAvailable == false && runujem == false davam no vids na true");
			}
			novids = true;
        }

		if (offersAvailable == true)
		{
			if (ADD.Debuging) {
				Debug.Log ("offersAvailable = true davam no vids na false");
			}
			novids = false;
		}

        }

    public void OnMBEResultReceived(string message) {
       // A finished video pays 200 coins, reusing the text200 label, and refreshes offers unless
       // ReqAD is already running.
       if (message == "CLOSE_FINISHED") {
            DravenexGame.instanciate.AddCoins(200);
            DravenexGame.instanciate.text200.GetComponent<UILabel>().text = "200";
            DravenexGame.instanciate.text200.SetActive(true);
          

            if (runujem == false)
            {
                StartCoroutine("ReqAD");
            }
        }
			else if (message == "CLOSE_ABORTED" && runujem == false ||  message == "ERROR" && runujem  == false) {
			text.text =	"CLose ABORTED or error";
			StartCoroutine ("ReqAD");
		}
    }


    // ReSharper disable once InconsistentNaming
    public void OnClick()
    {
        // Oninterstitialclosed pays 70 coins when this closes, if it is still subscribed.
        ChartboostSDK.Chartboost.showInterstitial(ChartboostSDK.CBLocation.Default);
        if (ADD.Debuging)
        {
            Debug.Log("Showujem Chartboost z OnClick!");
        }
    }

    /// <summary>
    /// Starts true, so Chartboost failures before the first offer response show "Ads are not
    /// available" instead of counting toward a video.
    /// </summary>
    bool novids = true;
    string appId = "YOUR_FYBER_APP_ID";
    string securityToken = "YOUR_FYBER_SECURITY_TOKEN";



    
    public void Oninterstitialclosed(ChartboostSDK.CBLocation obj)
    {
        DravenexGame.instanciate.AddCoins(70);
        // Reuses the text200 label to show the 70-coin reward.
        DravenexGame.instanciate.text200.GetComponent<UILabel>().text = "70";
        DravenexGame.instanciate.text200.SetActive(true);
    }


    public void OnCHBFailCashe (ChartboostSDK.CBLocation arg1, ChartboostSDK.CBImpressionError arg2)
	{
		if (ADD.Debuging) {
			Debug.Log ("ChartBoost Failed cashe swithing to vids");
		}
        

        // With no internet only a message appears. NetworkFailure and NoAdFound depend on novids,
        // and other error kinds do nothing.
        switch (arg2)
        {
            case ChartboostSDK.CBImpressionError.InternetUnavailable:
                AndroidMessage.Create ("Ads", "Ads are not available");
                break;
            case ChartboostSDK.CBImpressionError.NetworkFailure:
            case ChartboostSDK.CBImpressionError.NoAdFound:
                if (novids == true)
                {
                    AndroidMessage.Create("Ads", "Ads are not available");
                    
                }
                else
                {
                    // The third and later Chartboost failures play a Fyber video instead. Before
                    // that, chartboostFailures counts up; for example, failures 1 and 2 only raise
                    // it to 1 and 2.
                    if (chartboostFailures >= 2)
                    {
                        if (ADD.Debuging)
                        {
                            Debug.Log("Showujem Vid");
                        }
                        // ReqAD was started by name, so it can be stopped by name. Stopping it
                        // skips its own reset of runujem, so the next line clears it.
                        StopCoroutine("ReqAD");
                        runujem = false;
                        sponsorPayPlugin.StartBrandEngage();
                    }
                    else
                    {
                        if (ADD.Debuging)
                        {
                            Debug.Log("swither++");
                        }
                        chartboostFailures = chartboostFailures + 1;
                    }
                }
                break;

        }

    }



    IEnumerator ReqAD()
    {
		// Set before the first yield, so callers see it at once.
		runujem = true;
		if (ADD.Debuging) {
			Debug.Log ("Cashujem Vids");
		}

		// The two requests go out 1 s and 4 s after start, and their responses arrive in
		// OnSPBrandEngageResponseReceived.
		yield return new WaitForSeconds(1f);

        sponsorPayPlugin.RequestBrandEngageOffers("slimes", false);

        yield return new WaitForSeconds(3f);

        sponsorPayPlugin.RequestBrandEngageOffers("slimes", false);

        runujem = false;
    }



	IEnumerator WaitAndHideL4ADs() 
	{
		yield return new WaitForSeconds (2f);
        DravenexGame.instanciate.LivingFromAds.SetActive(false);
    }

	IEnumerator WaitThenInitFyber()
	{
		// With these two 0.5 s waits and ReqAD's own 1 s wait, the first offer request goes out
		// about 2 s after this starts and the second about 5 s after.
		yield return new WaitForSeconds (0.5f); 
		if (ADD.Debuging) {
			Debug.Log ("Initujem Fyber ");
		}
		sponsorPayPlugin.Start (appId, null, securityToken);
		yield return new WaitForSeconds (0.5f);
		StartCoroutine ("ReqAD");
	}

}
