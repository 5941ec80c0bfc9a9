// Stand-in for the 2D engine's API (not the engine): Input (mouse in screen pixels, buttons, axes, keys, typed text)
// and KeyCode. The host's input is queued and takes effect at the start of a frame.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode
    {
        None = 0, Backspace = 8, Return = 13,
        A = 97, D = 100, S = 115, W = 119,
        UpArrow = 273, DownArrow = 274, RightArrow = 275, LeftArrow = 276,
    }

    public static class Input
    {
        // Pending host events: a button or key pressed (true) / released (false); a position; text.
        internal struct Event { public int button; public KeyCode key; public bool down; public Vector3? move; public string text; }
        internal static readonly List<Event> queue = new List<Event>();
        static readonly bool[] held = new bool[3], down = new bool[3], up = new bool[3];
        static readonly HashSet<KeyCode> keysHeld = new HashSet<KeyCode>(), keysDown = new HashSet<KeyCode>();
        static Vector3 mouse, lastMouse;
        static string typed = "";

        public static Vector3 mousePosition { get { return mouse; } }
        public static string inputString { get { return typed; } }
        public static bool GetMouseButtonDown(int button) { return down[button]; }
        public static bool GetMouseButtonUp(int button) { return up[button]; }
        public static bool GetKey(KeyCode key) { return keysHeld.Contains(key); }
        public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }

        // Mouse axes: the pointer's move this frame in pixels × 0.1 (the engine's default sensitivity);
        // Horizontal/Vertical: -1, 0 or 1 from the arrow keys or A/D, S/W held.
        public static float GetAxis(string axisName)
        {
            switch (axisName)
            {
                case "Mouse X": return (mouse.x - lastMouse.x) * 0.1f;
                case "Mouse Y": return (mouse.y - lastMouse.y) * 0.1f;
                case "Mouse ScrollWheel": return 0f;
                case "Horizontal": return Key2(KeyCode.RightArrow, KeyCode.D) - Key2(KeyCode.LeftArrow, KeyCode.A);
                case "Vertical": return Key2(KeyCode.UpArrow, KeyCode.W) - Key2(KeyCode.DownArrow, KeyCode.S);
                default: throw new ArgumentException("Input Axis " + axisName + " is not setup.");
            }
        }
        static float Key2(KeyCode a, KeyCode b) { return GetKey(a) || GetKey(b) ? 1f : 0f; }

        // Applies queued events up to the second change of the same button or key, so a press and a
        // release queued together fall on two frames.
        internal static void BeginFrame()
        {
            lastMouse = mouse;
            Array.Clear(down, 0, 3); Array.Clear(up, 0, 3);
            keysDown.Clear();
            typed = "";
            var touched = new HashSet<int>();
            int n = 0;
            for (; n < queue.Count; n++)
            {
                Event e = queue[n];
                if (e.move.HasValue) { mouse = e.move.Value; continue; }
                if (e.text != null) { typed += e.text; continue; }
                int id = e.key != KeyCode.None ? 1000 + (int)e.key : e.button;
                if (!touched.Add(id)) break;
                if (e.key != KeyCode.None)
                {
                    if (e.down && keysHeld.Add(e.key)) keysDown.Add(e.key);
                    if (!e.down) keysHeld.Remove(e.key);
                }
                else
                {
                    if (e.down && !held[e.button]) down[e.button] = true;
                    if (!e.down && held[e.button]) up[e.button] = true;
                    held[e.button] = e.down;
                }
            }
            queue.RemoveRange(0, n);
        }

        internal static void Reset()
        {
            queue.Clear(); Array.Clear(held, 0, 3); Array.Clear(down, 0, 3); Array.Clear(up, 0, 3);
            keysHeld.Clear(); keysDown.Clear();
            mouse = lastMouse = Vector3.zero; typed = "";
        }
    }
}
