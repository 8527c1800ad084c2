// Stand-in for Unity's engine (UnityEngine): Application (levels from the host's scene list, browser, quit).
using System;

namespace UnityEngine
{
    public static class Application
    {
        public static int loadedLevel { get; internal set; } = -1;

        public static string loadedLevelName { get; internal set; } = "";

        public static void LoadLevel(int index)
        {
            Host.Load(index);
        }

        public static void OpenURL(string url)
        {
            Console.WriteLine("[Browser] open " + url);
        }

        public static void Quit()
        {
            Console.WriteLine("[Application] Quit");
            Host.Quitting = true;
        }
    }
}
