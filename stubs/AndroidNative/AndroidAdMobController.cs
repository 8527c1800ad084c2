// Stand-in for Stan's Android Native: AndroidAdMobController. An interstitial is a blank one, shown and closed at once.
using System;
using System.Collections.Generic;

public class AndroidAdMobController : SA_Singleton<AndroidAdMobController>
{
    private string adUnitId;
    private readonly List<string> keywords = new List<string>();

    public void Init(string adUnitId)
    {
        this.adUnitId = adUnitId;
        Console.WriteLine("[AdMob] Init " + adUnitId);
    }

    public void AddKeyword(string keyword)
    {
        if (!keywords.Contains(keyword))
        {
            keywords.Add(keyword);
        }
    }

    public void StartInterstitialAd()
    {
        Console.WriteLine("[AdMob] interstitial " + adUnitId + " (keywords: " + string.Join(", ", keywords) + "): blank ad shown and closed");
        dispatch("on_interstitial_ad_loaded");
        dispatch("on_interstitial_ad_closed");
    }
}
