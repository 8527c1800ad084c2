/*
 * Works with the SponsorPay plugin to request brand engage offers and award coins. Start loads
 * text from url into AdId, and Update caches the plugin instance once it exists.
 * Spusti_sponsorPayPlugin drops its connection_result_received listener, turns on immersive mode
 * and starts WaitThenInitFyber, which waits three seconds, starts the plugin with the app
 * credentials and requests offers. The two plugin callbacks request again when no offers come back
 * or an offer closes, with runujem keeping only one request loop running.
 */
using UnityEngine;
using System.Collections;
using SponsorPay;

public class testAD : MonoBehaviour
{
    public UILabel text;
    /// <summary>
    /// True while ReqAD is between its two requests, so the callbacks skip starting another loop
    /// then.
    /// </summary>
    private bool runujem = false;
    
    private SponsorPayPlugin sponsorPayPlugin;

    private string AdId;

    public string url;

    public string appId = "YOUR_APP_ID";
    private string userId = "user1";
    public string securityToken = "YOUR_SECURITY_TOKEN";

    // Use this for initialization
    void Start()
    {
        StartCoroutine(AdIdGetter());
    }

    void Spusti_sponsorPayPlugin()
    {
        SA_Singleton<GooglePlayConnection>.instance.removeEventListener("connection_result_received", Spusti_sponsorPayPlugin);

        StartCoroutine("WaitThenInitFyber");
        SA_Singleton<ImmersiveMode>.instance.EnableImmersiveMode();
    }

    IEnumerator AdIdGetter()
    {
        WWW www = new WWW(url);

        yield return www;

        AdId = www.text;
    }

    // Update is called once per frame
    void Update()
    {
        if (sponsorPayPlugin == null)
        {
            sponsorPayPlugin = SponsorPayPluginMonoBehaviour.PluginInstance;
        }
    }

    //ReklamySponse
    // Tieto dve metody sa zavolaju sponsormi
    public void OnSPBrandEngageResponseReceived(bool offersAvailable)
    {
        if (!offersAvailable)
        {
            if(!runujem)
                StartCoroutine("ReqAD");
        }
    }

    public void OnMBEResultReceived(string message)
    {
        if (message == "CLOSE_FINISHED")
        {
            // A finished view adds 200 coins before asking for the next offer.
            DravenexGame.instanciate.AddCoins(200);
            if(!runujem)
                StartCoroutine("ReqAD");
        }
        else if (message == "CLOSE_ABORTED")
        {
            if(!runujem)
            {
                text.text = "CLose ABORTED or error";
                StartCoroutine("ReqAD");
            }
        }
        

        else if (message == "ERROR")
        {
            if(!runujem)
            {
                text.text = "CLose ABORTED or error";
                StartCoroutine("ReqAD");
            }
        }
    }
    public void OnClick()
    {
        Debug.Log(AdId);
    }

    /// <summary>
    /// Sends the request twice, five seconds apart, holding runujem set in between.
    /// </summary>
    IEnumerator ReqAD()
    {
        runujem = true;
        sponsorPayPlugin.RequestBrandEngageOffers("slimes",true);
        yield return new WaitForSeconds(5f);
        sponsorPayPlugin.RequestBrandEngageOffers("slimes", true);
        runujem = false;
    }

    IEnumerator WaitAndHideL4ADs()
    {
        yield return new WaitForSeconds(3f);
        DravenexGame.instanciate.LivingFromAds.SetActive(false);
    }

    IEnumerator WaitThenInitFyber()
    {
        yield return new WaitForSeconds(3f);

        sponsorPayPlugin.Start(appId, userId, securityToken);
		StartCoroutine ("ReqAD");
    }
}
