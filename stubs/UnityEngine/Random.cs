// Stand-in for Unity's engine (UnityEngine): Random, seeded so that runs repeat.
namespace UnityEngine
{
    public static class Random
    {
        static System.Random rng = new System.Random(1);

        public static void InitState(int seed)
        {
            rng = new System.Random(seed);
        }

        // 0 to 1, both inclusive.
        public static float value { get { return rng.Next(0x1000001) / (float)0x1000000; } }

        public static float Range(float min, float max)
        {
            return min + (max - min) * value;
        }

        // min inclusive, max exclusive, also when max < min (Range(1, -1) gives 1 or 0).
        public static int Range(int min, int max)
        {
            if (min < max)
            {
                return rng.Next(min, max);
            }
            return min > max ? min - rng.Next(min - max) : min;
        }
    }
}
