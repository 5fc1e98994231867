// Stand-in for UnityEngine.Time: simulated clock advanced by EngineLoop.Step (fixed FrameDelta per frame,
// scaled by timeScale), so runs are repeatable. Inside FixedUpdate, time/deltaTime are the fixed-step ones.
namespace UnityEngine
{
    public static class Time
    {
        public static float time { get { return (float)(EngineLoop.s_InFixed ? EngineLoop.s_FixedTime : EngineLoop.s_Time); } }
        public static float deltaTime { get { return EngineLoop.s_InFixed ? EngineLoop.s_FixedDeltaTime : EngineLoop.s_DeltaTime; } }
        public static float realtimeSinceStartup { get { return (float)EngineLoop.s_UnscaledTime; } }
        public static int frameCount { get { return EngineLoop.FrameCount; } }

        public static float fixedDeltaTime
        {
            get { return EngineLoop.s_FixedDeltaTime; }
            set { EngineLoop.s_FixedDeltaTime = value; }
        }

        public static float timeScale
        {
            get { return EngineLoop.s_TimeScale; }
            set { EngineLoop.s_TimeScale = value < 0f ? 0f : value; }
        }
    }
}
