// Stand-in for Unity's Time; PlayerLoop.Frame advances it.
namespace UnityEngine
{
    public static class Time
    {
        // Seconds per frame; the host may set it.
        public static float deltaTime { get; set; } = 1f / 60f;
        public static float time { get; internal set; }
        public static int frameCount { get; internal set; }

        internal static void Reset()
        {
            deltaTime = 1f / 60f;
            time = 0;
            frameCount = 0;
        }
    }
}
