// Stand-in for the 2D engine's API (not the engine): EngineHost, the stand-in's own face to the host and the
// tests (not an engine API): scene builders, frames, the mouse/keys, what the cameras show, and the mouse
// messages (OnMouseDown/Up/Enter/Exit/Over) the engine sends each frame.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class EngineHost
    {
        public static readonly List<Exception> Exceptions = new List<Exception>();
        static GameObject hover, pressed;

        // ---- scenes and frames ----
        public static void RegisterScene(string name, Action builder) { Engine.sceneBuilders[name] = builder; }
        // Loads the first scene now (its objects' Awake, then Start on the first frame).
        public static void Start(string sceneName)
        {
            Engine.LoadScene(sceneName);
            if (Engine.pendingScene != null) Engine.LoadPendingScene(true);
        }
        // Makes a hierarchy a prefab: an asset outside the scene (not found, not updated, kept on loads), to Instantiate.
        public static GameObject AsPrefab(GameObject root)
        {
            root.isAsset = true;
            Engine.objects.Remove(root);
            foreach (Component c in root.components) { Engine.components.Remove(c); Engine.deferredAwake.Remove(c); }
            foreach (Transform child in root.transform.children) AsPrefab(child.gameObject);
            return root;
        }
        public static void Frame() { Engine.Frame(); }
        public static void RunFrames(int n) { for (int i = 0; i < n && !Engine.quit; i++) Engine.Frame(); }
        public static void RunSeconds(float seconds) { RunFrames((int)Math.Round(seconds * 60.0)); }
        public static bool IsQuit { get { return Engine.quit; } }
        public static string SceneName { get { return SceneManager.GetActiveScene().name; } }

        public static void SetDataRoot(string folder) { Application.dataRoot = folder; }

        // Clears the engine's state between in-process runs: objects, time, input, scene; the registered
        // builders and the folders set stay.
        public static void Reset()
        {
            Engine.Reset(); Input.Reset(); Time.Reset(); Screen.Reset(); Physics2D.Reset();
            Exceptions.Clear(); hover = pressed = null; GUIUtility.hotControl = 0;
        }

        // ---- input: takes effect at the start of the next frame ----
        public static void MoveMouse(float x, float y) { Input.queue.Add(new Input.Event { move = new Vector3(x, y, 0f) }); }
        public static bool MoveMouseToWorld(Vector3 world)
        {
            Camera cam = Camera.allCameras.OrderByDescending(c => c.depth).FirstOrDefault();
            return cam != null && MoveMouseToWorld(world, cam);
        }
        // The screen point of the object's centre, through the camera (highest depth first) that sees its layer.
        public static bool MoveMouseTo(GameObject go)
        {
            Camera cam = Camera.allCameras.OrderByDescending(c => c.depth).FirstOrDefault(c => c.SeesLayer(go.layer));
            return cam != null && MoveMouseToWorld(Centre(go), cam);
        }
        static bool MoveMouseToWorld(Vector3 world, Camera cam)
        {
            Vector3 s = cam.WorldToScreenPoint(world);
            MoveMouse(s.x, s.y);
            return true;
        }
        static Vector3 Centre(GameObject go)
        {
            var c2 = go.GetComponent<Collider2D>();
            if (c2 != null) return c2.bounds.center;
            var c3 = go.GetComponent<Collider>();
            if (c3 != null) return c3.bounds.center;
            var r = go.GetComponent<Renderer>();
            return r != null ? r.bounds.center : go.transform.position;
        }

        public static void Press(int button) { Input.queue.Add(new Input.Event { button = button, down = true }); }
        public static void Release(int button) { Input.queue.Add(new Input.Event { button = button, down = false }); }
        // Down on one frame, up on the next.
        public static void Click(int button) { Press(button); Frame(); Release(button); Frame(); }
        public static void KeyDown(KeyCode key) { Input.queue.Add(new Input.Event { key = key, down = true }); }
        public static void KeyUp(KeyCode key) { Input.queue.Add(new Input.Event { key = key, down = false }); }
        // Down on one frame, up on the next.
        public static void PressKey(KeyCode key) { KeyDown(key); Frame(); KeyUp(key); Frame(); }
        public static void TypeText(string text) { Input.queue.Add(new Input.Event { text = text }); }

        // ---- what the cameras show ----
        // One line per enabled renderer on an active object that an enabled camera's culling mask takes:
        // the object's name, its sprite's name or its text.
        public static List<string> Look()
        {
            Camera[] cams = Camera.allCameras;
            var lines = new List<string>();
            foreach (Renderer r in Engine.components.OfType<Renderer>().ToArray())
            {
                if (r.destroyed || !r.enabled || !r.gameObject.activeInHierarchy || !cams.Any(c => c.SeesLayer(r.gameObject.layer))) continue;
                string line = r.gameObject.name;
                var sr = r as SpriteRenderer;
                if (sr != null) { if (sr.sprite == null) continue; line += " [sprite " + sr.sprite.name + "]"; }
                var tm = r.GetComponent<TextMesh>();
                if (tm != null) line += " [text \"" + (tm.text ?? "").Replace("\n", "\\n") + "\"]";
                lines.Add(line);
            }
            return lines;
        }

        // ---- the engine's mouse messages, sent at the start of each frame ----
        // The object under the pointer: cameras by depth from the top, each taking the layers of its culling
        // mask but "Ignore Raycast"; the nearest enabled collider (2D or mesh) along that camera's ray wins.
        internal static GameObject ObjectUnderMouse()
        {
            Vector3 m = Input.mousePosition;
            foreach (Camera cam in Camera.allCameras.OrderByDescending(c => c.depth))
            {
                if (!cam.ScreenPointInside(m)) continue;
                Ray ray = cam.ScreenPointToRay(m);
                int mask = cam.cullingMask & ~(1 << 2);
                GameObject best = null; float bestT = cam.farClipPlane - cam.nearClipPlane;
                foreach (Collider2D c in Physics2D.Live<Collider2D>())
                {
                    float t; Vector3 p;
                    if ((mask & (1 << c.gameObject.layer)) != 0 && Physics2D.RayHit(c, ray, out t, out p) && t <= bestT) { best = c.gameObject; bestT = t; }
                }
                foreach (Collider c in Physics2D.Live<Collider>())
                {
                    if ((mask & (1 << c.gameObject.layer)) == 0) continue;
                    float t = c.RayHit(ray);
                    if (t >= 0f && t <= bestT) { best = c.gameObject; bestT = t; }
                }
                if (best != null) return best;
            }
            return null;
        }

        internal static void SendMouseEvents()
        {
            GameObject now = ObjectUnderMouse();
            if (Input.GetMouseButtonDown(0)) { pressed = now; Send(now, "OnMouseDown"); }
            if (Input.GetMouseButtonUp(0))
            {
                GameObject p = pressed;
                pressed = null;
                Send(p, "OnMouseUp");
            }
            if (now != hover)
            {
                GameObject old = hover;
                hover = now;
                Send(old, "OnMouseExit");
                Send(now, "OnMouseEnter");
            }
            Send(hover, "OnMouseOver");
        }

        static void Send(GameObject go, string message)
        {
            if (go != null) go.SendMessage(message, null, SendMessageOptions.DontRequireReceiver);
        }

        internal static void MouseObjectGone(GameObject go)
        {
            if (hover != null && hover.transform.IsUnder(go.transform)) hover = null;
            if (pressed != null && pressed.transform.IsUnder(go.transform)) pressed = null;
        }
    }
}
