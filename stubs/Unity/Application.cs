// Stand-in for Unity's Application and RuntimePlatform: a desktop (Linux) player unless a test sets platform (a phone
// steers by touch, joystick or tilt; PlayerLoop.Reset puts it back); Quit is recorded in PlayerLoop.quitRequested.
namespace UnityEngine
{
    public enum RuntimePlatform
    {
        OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7,
        IPhonePlayer = 8, Android = 11, LinuxPlayer = 13, LinuxEditor = 16
    }

    public static class Application
    {
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.LinuxPlayer;

        public static void Quit() { PlayerLoop.quitRequested = true; }

        // No browser here: the request is dropped.
        public static void OpenURL(string url) { }
    }
}
