// Stand-in for Unity's Time: a fixed step of 1/30 s per frame (scaled by timeScale), advanced by EngineLoop.
namespace UnityEngine
{
    public static class Time
    {
        public const float Step = 1f / 30f;
        public static float timeScale = 1f;
        public static float fixedDeltaTime = 0.02f;
        // Kept in double so that whole seconds land on whole frames.
        static double now, unscaledNow;
        public static float time { get { return (float)now; } }
        public static float unscaledTime { get { return (float)unscaledNow; } }
        public static float realtimeSinceStartup { get { return (float)unscaledNow; } }
        public static int frameCount { get; private set; }
        public static float deltaTime { get { return Step * timeScale; } }
        public static float smoothDeltaTime { get { return deltaTime; } }
        public static float unscaledDeltaTime { get { return Step; } }
        public static float timeSinceLevelLoad { get { return time; } }

        internal static void Advance()
        {
            now += 1.0 / 30.0 * timeScale;
            unscaledNow += 1.0 / 30.0;
            frameCount++;
        }

        internal static void Reset()
        {
            now = unscaledNow = 0.0;
            frameCount = 0;
            timeScale = 1f;
            fixedDeltaTime = 0.02f;
        }
    }
}
