// Stand-in for Unity's engine (UnityEngine): Time (the host's frame clock).
namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; internal set; }

        public static float deltaTime { get; internal set; }

        public static float fixedDeltaTime { get; set; } = 0.02f;

        public static float realtimeSinceStartup { get; internal set; }

        public static float timeScale { get; set; } = 1f;
    }
}
