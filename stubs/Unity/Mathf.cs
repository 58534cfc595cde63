// Stand-in for Unity's Mathf: the float helpers in use.
namespace UnityEngine
{
    public static class Mathf
    {
        public static float Max(float a, float b) { return a > b ? a : b; }
        public static int Max(int a, int b) { return a > b ? a : b; }
        public static float Min(float a, float b) { return a < b ? a : b; }
        public static int Min(int a, int b) { return a < b ? a : b; }
        public static float Round(float f) { return (float)System.Math.Round(f); }
        public static float Sqrt(float f) { return (float)System.Math.Sqrt(f); }
    }
}
