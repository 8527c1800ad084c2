/*
 * Pauses and resumes play by toggling Time.timeScale and the pause panel, and on exit shows a
 * Chartboost interstitial before quitting. Quitting follows the interstitial's dismissal; if it
 * fails to load for lack of network or ad, an AdMob interstitial is shown instead and its close
 * event quits.
 */
using ChartboostSDK;
using UnityEngine;

public class DravenexPauseGame : MonoBehaviour {

	public GameObject PausePanel;
	

	void OnClick () {
		 
		// A time scale of zero halts time-scaled updates and physics while the panel is shown.
		Time.timeScale = 0;
		PausePanel.SetActive(true);
	}
	
	
	
	
	public void UnPause(){
		
		Time.timeScale=1;
		PausePanel.SetActive(false);
	}
	
	public void ExitGame(){
		if (ADD.Debuging)
			Debug.Log("Exiting! and ShowingChartBoost z DravenexPauseGame.cs");
		
		
		
		Chartboost.didDismissInterstitial+=konec;
		Chartboost.didFailToLoadInterstitial+=konecc;
		
		Chartboost.showInterstitial(CBLocation.Default);

		
	}
	
	private void konecc(CBLocation arg1, CBImpressionError arg2)
	{
		
		
		
		Chartboost.didCloseInterstitial-=konec;
		Chartboost.didFailToLoadInterstitial-=konecc;
		
		// Any other load error quits nothing, and the game keeps running.
		switch (arg2) {
			case CBImpressionError.InternetUnavailable:
			case CBImpressionError.NetworkFailure:
			case CBImpressionError.NoAdFound:
			AndroidAdMobController.instance.addEventListener("on_interstitial_ad_closed", Quit);
			ADD.ShowAdMob();
				break;
			default:
				break;
		}
		
	}
	
	void konec(CBLocation obj)
	{
		Chartboost.didDismissInterstitial-=konec;
		Chartboost.didCloseInterstitial-=konec;
		Chartboost.didFailToLoadInterstitial-=konecc;
		
		if (ADD.Debuging)
			Debug.Log ("Quiting!");
		Application.Quit ();
	}
	
	public static void Quit()
	{
		AndroidAdMobController.instance.removeEventListener("on_interstitial_ad_closed", Quit);
			if (ADD.Debuging)
			Debug.Log ("Quiting!");
		Application.Quit ();
	}
	
}
