// Stand-in for the Chartboost SDK (ChartboostSDK): interstitials. There is no network here, so every show fails to load.
using System;

namespace ChartboostSDK
{
    public static class Chartboost
    {
        /// <summary>
        /// Only didFailToLoadInterstitial and, from tests, didCloseInterstitial are ever raised
        /// here; dismiss and click never fire, unlike the SDK, where they follow a shown ad.
        /// </summary>
        public static event Action<CBLocation, CBImpressionError> didFailToLoadInterstitial;
        public static event Action<CBLocation> didDismissInterstitial;
        public static event Action<CBLocation> didCloseInterstitial;
        public static event Action<CBLocation> didClickInterstitial;

        public static void cacheInterstitial(CBLocation location)
        {
            CBExternal.cacheInterstitial(location);
        }

        public static void showInterstitial(CBLocation location)
        {
            CBExternal.showInterstitial(location);
        }

        // Test-only: the player closed an interstitial.
        public static void RaiseCloseForTest(CBLocation location)
        {
            if (didCloseInterstitial != null)
            {
                didCloseInterstitial(location);
            }
        }

        internal static void FailToLoad(CBLocation location, CBImpressionError error)
        {
            if (didFailToLoadInterstitial != null)
            {
                didFailToLoadInterstitial(location, error);
            }
        }
    }

    public static class CBExternal
    {
        public static void cacheInterstitial(CBLocation location)
        {
            Console.WriteLine("[Chartboost] cacheInterstitial " + location + ": no network, nothing cached");
        }

        public static void showInterstitial(CBLocation location)
        {
            Console.WriteLine("[Chartboost] showInterstitial " + location + ": no network, failed to load");
            Chartboost.FailToLoad(location, CBImpressionError.InternetUnavailable);
        }
    }

    public sealed class CBLocation
    {
        public static readonly CBLocation Default = new CBLocation("Default");

        private readonly string name;

        private CBLocation(string name)
        {
            this.name = name;
        }

        public override string ToString()
        {
            return name;
        }
    }

    public enum CBImpressionError
    {
        InternetUnavailable,
        NetworkFailure,
        NoAdFound
    }
}
