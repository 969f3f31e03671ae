// Part of the Unity engine stand-in: frame time; advances one fixed step a frame.
namespace UnityEngine
{
    public static class Time
    {
        static float ms_time, ms_realtime, ms_timeScale = 1f;
        static int ms_frameCount;

        public static float time { get { return ms_time; } }
        public static float deltaTime { get { return EngineHost.FrameStep * ms_timeScale; } }
        public static float unscaledDeltaTime { get { return EngineHost.FrameStep; } }
        /// <summary>
        /// Setting it is ignored in this stub; in Unity it changes the fixed step.
        /// </summary>
        public static float fixedDeltaTime { get { return EngineHost.FrameStep; } set { } }
        public static float realtimeSinceStartup { get { return ms_realtime; } }
        public static float timeSinceLevelLoad { get { return ms_time - Application.ms_levelLoadTime; } }
        public static int frameCount { get { return ms_frameCount; } }
        public static float timeScale { get { return ms_timeScale; } set { ms_timeScale = value; } }

        internal static void Advance()
        {
            ms_frameCount++;
            ms_time += deltaTime;
            ms_realtime += EngineHost.FrameStep;
        }

        internal static void ResetClock()
        {
            ms_time = 0f;
            ms_realtime = 0f;
            ms_frameCount = 0;
            ms_timeScale = 1f;
        }
    }
}
