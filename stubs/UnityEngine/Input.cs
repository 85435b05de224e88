// Stand-in for the Unity engine's input (UnityEngine.Input, Touch) and its pointer events:
// the host sets the pointer, touches and keys through EngineHost; OnMouseDown/OnMouseDrag/
// OnMouseUp go to the 2D collider under the pointer, as the engine sends them.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public int fingerId;
        public Vector2 position, deltaPosition;
        public TouchPhase phase;
        public int tapCount;
    }

    public static class Input
    {
        internal static Vector2 pointer;
        internal static bool held, wasHeld, keyPressed, keyPending;
        internal static readonly List<Touch> touchList = new List<Touch>();
        internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        static GameObject pressed;

        public static Vector3 mousePosition => new Vector3(pointer.x, pointer.y, 0);
        /// <summary>
        /// Only button 0 is ever down here; Unity also reports the right and middle buttons.
        /// </summary>
        public static bool GetMouseButton(int b) => b == 0 && held;
        public static bool GetMouseButtonDown(int b) => b == 0 && held && !wasHeld;
        public static bool GetMouseButtonUp(int b) => b == 0 && !held && wasHeld;
        public static int touchCount => touchList.Count;
        public static Touch GetTouch(int i) => touchList[i];
        public static Touch[] touches => touchList.ToArray();
        public static bool anyKeyDown => keyPressed || GetMouseButtonDown(0);
        public static bool anyKey => held || keyPressed;
        /// <summary>
        /// An unknown axis gives 0 here, unlike Unity, which throws for an axis that is not set up.
        /// </summary>
        public static float GetAxis(string name) => axes.TryGetValue(name, out var v) ? v : 0;
        public static bool multiTouchEnabled = true;

        internal static void BeginFrame()
        {
            keyPressed = keyPending;
            keyPending = false;
        }

        internal static void EndFrame()
        {
            wasHeld = held;
            for (int i = touchList.Count - 1; i >= 0; i--)
            {
                var t = touchList[i];
                if (t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled) { touchList.RemoveAt(i); continue; }
                t.phase = TouchPhase.Stationary;
                t.deltaPosition = Vector2.zero;
                touchList[i] = t;
            }
        }

        internal static void Clear()
        {
            held = wasHeld = keyPressed = keyPending = false;
            touchList.Clear(); axes.Clear(); pressed = null; pointer = Vector2.zero;
        }

        /// <summary>OnMouseDown/Drag/Up to the collider under the pointer, as the engine does.</summary>
        internal static void PointerEvents()
        {
            if (GetMouseButtonDown(0))
            {
                pressed = null;
                var cam = Camera.main;
                if (cam != null)
                {
                    var hit = Physics2D.TopAt(cam.ScreenToWorldPoint(mousePosition));
                    if (hit != null) { pressed = hit.gameObject; Engine.Send(pressed, "OnMouseDown", null); }
                }
            }
            else if (held && pressed != null) Engine.Send(pressed, "OnMouseDrag", null);
            else if (GetMouseButtonUp(0) && pressed != null)
            {
                var go = pressed;
                pressed = null;
                Engine.Send(go, "OnMouseUp", null);
                var cam = Camera.main;
                if (cam != null && Physics2D.TopAt(cam.ScreenToWorldPoint(mousePosition))?.gameObject == go)
                    Engine.Send(go, "OnMouseUpAsButton", null);
            }
        }

        internal static void SetTouch(int finger, Vector2 pos, TouchPhase phase)
        {
            int i = touchList.FindIndex(t => t.fingerId == finger);
            var old = i >= 0 ? touchList[i] : new Touch { fingerId = finger, position = pos };
            // tapCount is always 1 here; Unity counts quick repeated taps.
            var n = new Touch { fingerId = finger, position = pos, deltaPosition = pos - old.position, phase = phase, tapCount = 1 };
            if (i >= 0) touchList[i] = n; else touchList.Add(n);
        }
    }
}
