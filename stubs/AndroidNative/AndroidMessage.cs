// Stand-in for Stan's Android Native: AndroidMessage (a one-button dialog) and ImmersiveMode.
using System;

public static class AndroidMessage
{
    public static void Create(string title, string message)
    {
        Console.WriteLine("[Android] dialog \"" + title + "\": " + message + " [Ok]");
    }
}

public class ImmersiveMode : SA_Singleton<ImmersiveMode>
{
    // Hiding the phone's system bars has no counterpart on the desktop.
    public void EnableImmersiveMode()
    {
    }
}
