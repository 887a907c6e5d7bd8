// Stand-in for UnityEngine.Input: touches, mouse buttons, keys and axes that the host sets (Set* calls); Down/Up flags last one Frame.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TouchPhase
    {
        Began,
        Moved,
        Stationary,
        Ended,
        Canceled
    }

    public enum KeyCode
    {
        None = 0,
        Escape = 27,
        RightArrow = 275,
        LeftArrow = 276
    }

    public struct Touch
    {
        public Vector2 position { get; set; }

        public Vector2 deltaPosition { get; set; }

        public TouchPhase phase { get; set; }
    }

    public static class Input
    {
        private static Touch[] touches = new Touch[0];
        private static readonly HashSet<int> mouseHeld = new HashSet<int>();
        private static readonly HashSet<int> mouseDown = new HashSet<int>();
        private static readonly HashSet<int> mouseUp = new HashSet<int>();
        private static readonly HashSet<KeyCode> keyHeld = new HashSet<KeyCode>();
        private static readonly HashSet<KeyCode> keyUp = new HashSet<KeyCode>();
        private static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        public static void SetTouches(params Touch[] current)
        {
            touches = current;
        }

        public static void SetMouseButton(int button, bool pressed)
        {
            if (pressed && mouseHeld.Add(button))
            {
                mouseDown.Add(button);
            }
            else if (!pressed && mouseHeld.Remove(button))
            {
                mouseUp.Add(button);
            }
        }

        public static void SetKey(KeyCode key, bool pressed)
        {
            if (pressed)
            {
                keyHeld.Add(key);
            }
            else if (keyHeld.Remove(key))
            {
                keyUp.Add(key);
            }
        }

        public static void SetAxis(string axisName, float value)
        {
            axes[axisName] = value;
        }

        public static int touchCount => touches.Length;

        public static Touch GetTouch(int index) => touches[index];

        public static bool GetMouseButton(int button) => mouseHeld.Contains(button);

        public static bool GetMouseButtonDown(int button) => mouseDown.Contains(button);

        public static bool GetMouseButtonUp(int button) => mouseUp.Contains(button);

        public static bool GetKey(KeyCode key) => keyHeld.Contains(key);

        public static bool GetKeyUp(KeyCode key) => keyUp.Contains(key);

        /// <summary>
        /// An axis that was never set reads as 0 here, while Unity throws an ArgumentException for
        /// an axis that is not set up.
        /// </summary>
        public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out float value) ? value : 0f;

        internal static void EndFrame()
        {
            mouseDown.Clear();
            mouseUp.Clear();
            keyUp.Clear();
        }

        internal static void Reset()
        {
            EndFrame();
            touches = new Touch[0];
            mouseHeld.Clear();
            keyHeld.Clear();
            axes.Clear();
        }
    }
}
