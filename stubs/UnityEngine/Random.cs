// Part of the Unity engine stand-in: random numbers.
namespace UnityEngine
{
    public static class Random
    {
        static System.Random ms_rand = new System.Random();

        public static int seed { set { ms_rand = new System.Random(value); } }
        public static float value { get { return (float)ms_rand.NextDouble(); } }
        public static int Range(int min, int max) { return max <= min ? min : ms_rand.Next(min, max); }
        /// <summary>
        /// This never returns max, since NextDouble stays below 1. Unity's float Range can return
        /// max.
        /// </summary>
        public static float Range(float min, float max) { return min + (float)ms_rand.NextDouble() * (max - min); }
        public static Vector3 insideUnitSphere
        {
            get
            {
                while (true)
                {
                    Vector3 v = new Vector3(Range(-1f, 1f), Range(-1f, 1f), Range(-1f, 1f));
                    if (v.sqrMagnitude <= 1f) return v;
                }
            }
        }
        public static Vector2 insideUnitCircle
        {
            get
            {
                while (true)
                {
                    Vector2 v = new Vector2(Range(-1f, 1f), Range(-1f, 1f));
                    if (v.sqrMagnitude <= 1f) return v;
                }
            }
        }
    }
}
