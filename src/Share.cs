/*
 * Opens the Android share sheet with a fixed title and message and an empty third argument.
 */
using UnityEngine;

public class Share : MonoBehaviour {

    public string odkaz_na_playstore;

    public void OpenShare() 
    {
        AndroidSocialGate.StartShareIntent("Minecraft - Mining Tools", "Wow it feels like real Minecraft mining. \n Check it out http://www.amazon.com/gp/mas/dl/android?p=sk.BritevanStudio.ToolsForMinecraft", string.Empty);
    }
}
