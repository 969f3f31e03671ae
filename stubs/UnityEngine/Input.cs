// Part of the Unity engine stand-in: input; no device is attached, so nothing is pressed or touched
// (a test may set the mouse position).
namespace UnityEngine
{
    public static class Input
    {
        static Vector3 ms_mousePosition;
        static bool ms_multiTouch = true;

        public static Vector3 mousePosition { get { return ms_mousePosition; } set { ms_mousePosition = value; } }
        public static bool multiTouchEnabled { get { return ms_multiTouch; } set { ms_multiTouch = value; } }
        public static int touchCount { get { return 0; } }
        public static Touch[] touches { get { return new Touch[0]; } }
        /// <summary>
        /// Any index gives an all-default Touch here, while Unity throws an ArgumentException for
        /// an index that is not below touchCount.
        /// </summary>
        public static Touch GetTouch(int index) { return new Touch(); }
        public static bool GetMouseButton(int button) { return false; }
        public static bool GetMouseButtonDown(int button) { return false; }
        public static bool GetMouseButtonUp(int button) { return false; }
        public static bool GetKey(KeyCode key) { return false; }
        public static bool GetKeyDown(KeyCode key) { return false; }
        public static bool GetKeyUp(KeyCode key) { return false; }
        public static bool anyKeyDown { get { return false; } }

        internal static void ResetState() { ms_mousePosition = Vector3.zero; ms_multiTouch = true; }
    }

    public struct Touch
    {
        public int fingerId;
        public Vector2 position;
        public Vector2 deltaPosition;
        public float deltaTime;
        public int tapCount;
        public TouchPhase phase;
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public enum KeyCode { None = 0, Backspace = 8, Return = 13, Escape = 27, Space = 32, Menu = 319 }
}
