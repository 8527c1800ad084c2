// Stand-in for the Google Mobile Ads Unity plugin (GoogleMobileAds.Api): interstitials. There is no network here, so
// every load fails.
using System;
using System.Collections.Generic;

namespace GoogleMobileAds.Api
{
    public class InterstitialAd
    {
        private readonly string adUnitId;

        public event EventHandler<EventArgs> AdClosing;
        public event EventHandler<AdFailedToLoadEventArgs> AdFailedToLoad;

        public InterstitialAd(string adUnitId)
        {
            this.adUnitId = adUnitId;
        }

        public void LoadAd(AdRequest request)
        {
            Console.WriteLine("[AdMob] LoadAd " + adUnitId + " (keywords: " + string.Join(", ", request.keywords) + ", gender " + request.gender + "): no network");
            if (AdFailedToLoad != null)
            {
                // This is raised at once inside LoadAd, so handlers run before LoadAd returns. The
                // real plugin reports a failed load later, through a native callback.
                AdFailedToLoad(this, new AdFailedToLoadEventArgs { Message = "Network Error" });
            }
        }

        public bool IsLoaded()
        {
            return false;
        }

        public void Show()
        {
            Console.WriteLine("[AdMob] Show " + adUnitId + ": no ad loaded");
        }
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
        public string Message { get; set; }
    }

    public class AdRequest
    {
        internal readonly List<string> keywords = new List<string>();
        internal Gender gender;

        private AdRequest()
        {
        }

        public class Builder
        {
            private readonly AdRequest request = new AdRequest();

            public Builder AddKeyword(string keyword)
            {
                request.keywords.Add(keyword);
                return this;
            }

            public Builder SetGender(Gender gender)
            {
                request.gender = gender;
                return this;
            }

            public AdRequest Build()
            {
                return request;
            }
        }
    }

    public enum Gender
    {
        Unknown,
        Male,
        Female
    }
}
