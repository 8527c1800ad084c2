// Stand-in for Unity's engine (UnityEngine): Input and KeyCode, fed by the host.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode
    {
        None = 0,
        A = 97,
        D = 100,
        L = 108,
        T = 116,
        Mouse0 = 323
    }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> next = new HashSet<KeyCode>();

        public static Vector3 acceleration { get; internal set; }

        public static bool GetKey(KeyCode key)
        {
            // A key tapped without hold reads as held only during the one frame it is down; Unity
            // reads the real device instead.
            return held.Contains(key) || down.Contains(key);
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return down.Contains(key);
        }

        internal static void Press(KeyCode key, bool hold)
        {
            next.Add(key);
            if (hold)
            {
                held.Add(key);
            }
        }

        internal static void NextFrame()
        {
            down.Clear();
            down.UnionWith(next);
            next.Clear();
        }
    }
}
