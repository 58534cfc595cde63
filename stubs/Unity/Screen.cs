// Stand-in for Unity's Screen: the window size in pixels, 960x640 unless the host sets it.
namespace UnityEngine
{
    public static class Screen
    {
        public static int width { get; set; } = 960;
        public static int height { get; set; } = 640;
    }
}
