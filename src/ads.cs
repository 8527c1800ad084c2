/*
 * Loads an interstitial ad on start and shows it from Update once it has loaded, while a logo
 * stays on screen. Closing the ad, a failed load, or 4 seconds of real time since startup hides
 * the logo and sets the static Ready flag, which stops the polling.
 */
using UnityEngine;
using GoogleMobileAds;
using GoogleMobileAds.Api;
 
public class ads : MonoBehaviour
{
	private	InterstitialAd interstitial;
    public GameObject LivingLogo;
    public static bool Ready;
    private void RequestInterstitial()
    {
	
	string adUnitId= "YOUR_AD_UNIT_ID";
			

        interstitial = new InterstitialAd (adUnitId);
        interstitial.AdClosing += AfterClose;
		interstitial.AdFailedToLoad+=AfterClose;

        interstitial.LoadAd(createAdRequest());
    }

    public void AfterClose(object sender, System.EventArgs args)
    {
        LivingLogo.SetActive(false);
        Ready = true;
    }
 
    // Returns an ad request with custom ad targeting.
    private AdRequest createAdRequest()
    {
        return new AdRequest.Builder()
                .AddKeyword("game")
                .AddKeyword("minecraft")
				.SetGender(Gender.Unknown)
                .Build();
    }
	
	void ShowInterstitial()
	{
		if (interstitial.IsLoaded()) {
            interstitial.Show();
        }
    }
	
	void Start(){
        RequestInterstitial();

    }
    void Update()
    {
        // Polled every frame until the logo is gone, so a late ad never shows during play.
        if (!Ready)
        {
            ShowInterstitial();
        }
        // Real time since startup counts from app launch, not from this object's Start, and
        // ignores the time scale.
        if (!Ready && Time.realtimeSinceStartup > 4f)
        {
            LivingLogo.SetActive(false);
            Ready = true;
        }

    }

}
