// Stand-in for UnityEngine.Random: the engine's global generator, seedable (InitState / seed) so runs
// can be repeated. Range(int, int) excludes max; Range(float, float) includes both ends.
using System;

namespace UnityEngine
{
    public static class Random
    {
        static System.Random s_Rng = new System.Random(0);
        static int s_Seed;

        public static int seed
        {
            get { return s_Seed; }
            set { InitState(value); }
        }

        public static void InitState(int seed)
        {
            s_Seed = seed;
            s_Rng = new System.Random(seed);
        }

        public static float value { get { return (float)s_Rng.Next(0, 16777217) / 16777216f; } }

        public static int Range(int min, int max)
        {
            if (min >= max) return min;
            return s_Rng.Next(min, max);
        }

        public static float Range(float min, float max)
        {
            return min + (max - min) * value;
        }
    }
}
