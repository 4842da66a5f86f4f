// Stand-in for UnityEngine.Time: the clock that Engine.Step advances.
namespace UnityEngine
{
    /// <summary>
    /// Unity's Time has many more members than these.
    /// </summary>
    public static class Time
    {
        internal static double scaledTime;
        internal static double realTime;

        public static float timeScale { get; set; } = 1f;
        public static float deltaTime { get; internal set; }
        public static float fixedUnscaledDeltaTime { get; internal set; }
        public static int frameCount { get; internal set; }
    }
}
