// Stand-in for NGUI: NGUITools and Localization.
using UnityEngine;

public static class NGUITools
{
    public static void SetActive(GameObject go, bool state)
    {
        if (go)
        {
            go.SetActive(state);
        }
    }
}

public static class Localization
{
    // No localization file is shipped, so no languages are known.
    public static string[] knownLanguages;

    // The chosen language is kept in PlayerPrefs under "Language", as NGUI does.
    public static string language
    {
        get { return PlayerPrefs.GetString("Language", "English"); }
        set { PlayerPrefs.SetString("Language", value); }
    }
}
