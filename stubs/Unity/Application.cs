// Stand-in for Unity's Application and RuntimePlatform: a desktop (Linux) player; Quit is recorded in PlayerLoop.quitRequested.
namespace UnityEngine
{
    public enum RuntimePlatform
    {
        OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7,
        IPhonePlayer = 8, Android = 11, LinuxPlayer = 13, LinuxEditor = 16
    }

    public static class Application
    {
        public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }

        public static void Quit() { PlayerLoop.quitRequested = true; }

        // No browser here: the request is dropped.
        public static void OpenURL(string url) { }
    }
}
