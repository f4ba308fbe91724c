// Stand-in for Unity's Time: a fixed step of 1/30 s per frame (scaled by timeScale), advanced by EngineLoop.
namespace UnityEngine
{
    public static class Time
    {
        public const float Step = 1f / 30f;
        public static float timeScale = 1f;
        public static float fixedDeltaTime = 0.02f;
        public static float time { get; private set; }
        public static float unscaledTime { get; private set; }
        public static float realtimeSinceStartup { get; private set; }
        public static int frameCount { get; private set; }
        public static float deltaTime { get { return Step * timeScale; } }
        public static float smoothDeltaTime { get { return deltaTime; } }
        public static float unscaledDeltaTime { get { return Step; } }
        public static float timeSinceLevelLoad { get { return time; } }

        internal static void Advance()
        {
            time += deltaTime;
            unscaledTime += Step;
            realtimeSinceStartup += Step;
            frameCount++;
        }

        internal static void Reset()
        {
            time = unscaledTime = realtimeSinceStartup = 0f;
            frameCount = 0;
            timeScale = 1f;
            fixedDeltaTime = 0.02f;
        }
    }
}
