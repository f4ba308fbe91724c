// Stand-in for Unity's Input and Screen: the mouse and touches the host feeds, a fixed screen.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
    public enum ScreenOrientation { Unknown, Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight, AutoRotation }

    public struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public Vector2 deltaPosition { get; set; }
        public TouchPhase phase { get; set; }
        public int tapCount { get; set; }
    }

    public static class Input
    {
        static readonly List<Touch> touchList = new List<Touch>();
        static readonly bool[] buttons = new bool[3], down = new bool[3], up = new bool[3];

        public static Vector3 mousePosition { get; set; }
        public static bool multiTouchEnabled { get; set; }
        public static int touchCount { get { return touchList.Count; } }
        public static Touch[] touches { get { return touchList.ToArray(); } }
        public static Touch GetTouch(int index) { return touchList[index]; }
        public static bool GetMouseButton(int button) { return buttons[button]; }
        public static bool GetMouseButtonDown(int button) { return down[button]; }
        public static bool GetMouseButtonUp(int button) { return up[button]; }

        /// Stand-in only: the host sets the touches and mouse button state for the next frame.
        public static void SetTouches(params Touch[] t) { touchList.Clear(); touchList.AddRange(t); }
        public static void SetMouseButton(int button, bool pressed)
        {
            down[button] = pressed && !buttons[button];
            up[button] = !pressed && buttons[button];
            buttons[button] = pressed;
        }
        internal static void EndFrame() { for (int i = 0; i < 3; i++) down[i] = up[i] = false; }
        internal static void Clear()
        {
            touchList.Clear();
            for (int i = 0; i < 3; i++) buttons[i] = down[i] = up[i] = false;
            mousePosition = Vector3.zero;
        }
    }

    public static class Screen
    {
        public static int width { get; set; } = 1136;
        public static int height { get; set; } = 640;
        /// <summary>
        /// The value is fixed here; Unity reports the device's actual DPI.
        /// </summary>
        public static float dpi { get { return 326f; } }
        /// <summary>
        /// Setting this only stores the value; in Unity, assigning it rotates the screen on the
        /// device.
        /// </summary>
        public static ScreenOrientation orientation { get; set; } = ScreenOrientation.LandscapeLeft;
        public static int sleepTimeout { get; set; }
    }
}
