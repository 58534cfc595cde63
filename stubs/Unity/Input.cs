// Stand-in for Unity's Input (escape key, mouse as one touch, acceleration); fed by PlayerLoop.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Input
    {
        static readonly HashSet<KeyCode> _keysDown = new HashSet<KeyCode>();
        static bool _mouseHeld, _mouseDown, _mouseUp;
        static Vector3 _mousePosition;

        // Screen pixels, origin bottom left.
        public static Vector3 mousePosition { get { return _mousePosition; } }

        // Device tilt; zero unless the host sets it.
        public static Vector3 acceleration { get; set; }

        // A key pressed through PlayerLoop.KeyDown counts as down (and held) during the next frame.
        public static bool GetKeyDown(KeyCode key) { return _keysDown.Contains(key); }
        public static bool GetKey(KeyCode key) { return _keysDown.Contains(key); }

        public static bool GetMouseButton(int button) { return button == 0 && _mouseHeld; }
        public static bool GetMouseButtonDown(int button) { return button == 0 && _mouseDown; }
        public static bool GetMouseButtonUp(int button) { return button == 0 && _mouseUp; }

        // The held mouse button is also one finger on the screen.
        public static int touchCount { get { return _mouseHeld ? 1 : 0; } }

        internal static void SetMouse(float x, float y) { _mousePosition = new Vector3(x, Screen.height - y, 0); }

        internal static void PressMouse()
        {
            _mouseHeld = true;
            _mouseDown = true;
        }

        internal static void ReleaseMouse()
        {
            if (_mouseHeld) _mouseUp = true;
            _mouseHeld = false;
        }

        internal static void PressKey(KeyCode key) { _keysDown.Add(key); }

        // End of frame: key presses and button edges are over.
        internal static void EndFrame()
        {
            _keysDown.Clear();
            _mouseDown = false;
            _mouseUp = false;
        }

        internal static void Reset()
        {
            EndFrame();
            _mouseHeld = false;
            _mousePosition = new Vector3(0, 0, 0);
            acceleration = new Vector3(0, 0, 0);
        }
    }
}
