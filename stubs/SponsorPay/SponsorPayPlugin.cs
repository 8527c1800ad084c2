// Stand-in for the SponsorPay (Fyber) Unity plugin: unavailable on this platform, as on any the plugin doesn't support.
using System;
using SponsorPay;
using UnityEngine;

namespace SponsorPay
{
    public class SponsorPayPlugin
    {
        public event Action<bool> OnBrandEngageRequestResponseReceived;
        public event Action<string> OnBrandEngageResultReceived;

        public void Start(string appId, string userId, string securityToken)
        {
            SPUtils.printWarningMessage();
        }

        public void RequestBrandEngageOffers(string currencyName, bool queryVCS)
        {
            SPUtils.printWarningMessage();
        }

        public void StartBrandEngage()
        {
            SPUtils.printWarningMessage();
        }

        // Test-only: a video ended ("CLOSE_FINISHED", "CLOSE_ABORTED" or "ERROR").
        public void RaiseBrandEngageResultForTest(string message)
        {
            if (OnBrandEngageResultReceived != null)
            {
                OnBrandEngageResultReceived(message);
            }
        }
    }
}

public class SponsorPayPluginMonoBehaviour : MonoBehaviour
{
    private static SponsorPayPlugin plugin;

    public static SponsorPayPlugin PluginInstance
    {
        get { return plugin ?? (plugin = new SponsorPayPlugin()); }
    }
}
