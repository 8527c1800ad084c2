// Stand-in for Unity's engine (UnityEngine): Screen (a 480 x 800 portrait phone screen), ScreenOrientation.
namespace UnityEngine
{
    public enum ScreenOrientation
    {
        Unknown,
        Portrait,
        PortraitUpsideDown,
        LandscapeLeft,
        LandscapeRight,
        AutoRotation
    }

    public static class Screen
    {
        public static int width
        {
            // Fixed here, while Unity reports the real screen width in pixels.
            get { return 480; }
        }

        public static int height
        {
            get { return 800; }
        }

        public static ScreenOrientation orientation { get; set; } = ScreenOrientation.Portrait;

        public static int sleepTimeout { get; set; } = -2;
    }
}
