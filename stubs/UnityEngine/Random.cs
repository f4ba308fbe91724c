// Stand-in for Unity's Random: a seeded System.Random.
namespace UnityEngine
{
    public static class Random
    {
        /// <summary>
        /// Seeded with 0, so each run gives the same sequence, whereas Unity seeds its generator
        /// differently at startup.
        /// </summary>
        static System.Random rng = new System.Random(0);
        static int seedValue;

        public static int seed { get { return seedValue; } set { seedValue = value; rng = new System.Random(value); } }
        /// Exclusive of max (returns min when max <= min).
        public static int Range(int min, int max) { return max <= min ? min : rng.Next(min, max); }
        /// Inclusive of both ends.
        public static float Range(float min, float max) { return min + (max - min) * value; }
        public static float value { get { return (float)(rng.Next(0, 16777217) / 16777216.0); } }
        public static Vector2 insideUnitCircle
        {
            get { while (true) { Vector2 v = new Vector2(Range(-1f, 1f), Range(-1f, 1f)); if (v.sqrMagnitude <= 1f) return v; } }
        }
        public static Vector3 insideUnitSphere
        {
            get { while (true) { Vector3 v = new Vector3(Range(-1f, 1f), Range(-1f, 1f), Range(-1f, 1f)); if (v.sqrMagnitude <= 1f) return v; } }
        }
        public static Vector3 onUnitSphere { get { Vector3 v; do v = insideUnitSphere; while (v.sqrMagnitude < 1e-6f); return v.normalized; } }
        public static Quaternion rotation { get { return Quaternion.Euler(Range(0f, 360f), Range(0f, 360f), Range(0f, 360f)); } }
    }
}
