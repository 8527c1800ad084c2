// Stand-in for Stan's Android Native: SPFacebook, AndroidTwitterManager and AndroidSocialGate. Sign-in is granted at
// once; posts and the share sheet print what the phone would send.
using System;

public class SPFacebook : SA_Singleton<SPFacebook>
{
    public bool IsInited { get; private set; }
    public bool IsLoggedIn { get; private set; }

    public void Init()
    {
        IsInited = true;
        dispatch("facebook_initialized");
    }

    public void Login()
    {
        Console.WriteLine("[Facebook] Login: signed in");
        IsLoggedIn = true;
        dispatch("authentication_succeeded");
    }

    public void Logout()
    {
        Console.WriteLine("[Facebook] Logout");
        IsLoggedIn = false;
    }

    // Signs in first when needed, then posts to the player's feed.
    public void PostWithAuthCheck(string message)
    {
        if (!IsLoggedIn)
        {
            Login();
        }
        Console.WriteLine("[Facebook] post: " + message.Replace("\n", " "));
        dispatch("post_succeeded");
    }
}

public class AndroidTwitterManager : SA_Singleton<AndroidTwitterManager>
{
    public bool IsAuthed { get; private set; }

    // The app keys come from the plugin's settings; there is nothing to set up here.
    public void Init()
    {
    }

    public void AuthenticateUser()
    {
        Console.WriteLine("[Twitter] AuthenticateUser: signed in");
        IsAuthed = true;
        dispatch("authentication_succeeded");
    }

    public void Post(string status)
    {
        if (!IsAuthed)
        {
            AuthenticateUser();
        }
        Console.WriteLine("[Twitter] tweet: " + status.Replace("\n", " "));
        dispatch("post_succeeded");
    }

    public void LogOut()
    {
        Console.WriteLine("[Twitter] LogOut");
        IsAuthed = false;
    }
}

public static class AndroidSocialGate
{
    public static void StartShareIntent(string caption, string message, string subject)
    {
        Console.WriteLine("[Android] share sheet \"" + caption + "\": " + message.Replace("\n", " "));
    }
}
