// Stand-in for the 2D engine's API (not the engine): Renderer, SpriteRenderer, MeshRenderer and TextMesh.
// Nothing is drawn; a renderer keeps its state and the world bounds the game measures.
using System;
using System.Text.RegularExpressions;

namespace UnityEngine
{
    public class Renderer : Component
    {
        Material mat;
        public bool enabled = true;

        public Material material { get { return mat ?? (mat = new Material()); } }

        // The renderer's box in its own transform's space; false when it shows nothing.
        internal virtual bool LocalBox(out Vector3 center, out Vector3 size) { center = size = Vector3.zero; return false; }

        public Bounds bounds
        {
            get
            {
                Vector3 c, s;
                if (!LocalBox(out c, out s)) return new Bounds(transform.position, Vector3.zero);
                return WorldBox(transform, c, s);
            }
        }

        // World-space box around the eight corners of a local box.
        internal static Bounds WorldBox(Transform t, Vector3 c, Vector3 s)
        {
            Vector3 min = new Vector3(float.MaxValue, float.MaxValue, float.MaxValue), max = -min;
            for (int i = 0; i < 8; i++)
            {
                Vector3 p = t.TransformPoint(c + new Vector3((i & 1) == 0 ? -s.x : s.x, (i & 2) == 0 ? -s.y : s.y, (i & 4) == 0 ? -s.z : s.z) * 0.5f);
                min = Vector3.Min(min, p); max = Vector3.Max(max, p);
            }
            return new Bounds((min + max) * 0.5f, max - min);
        }
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;

        // The sprite's own bounds (its size in units around its pivot), scaled and placed by the transform.
        internal override bool LocalBox(out Vector3 center, out Vector3 size)
        {
            center = size = Vector3.zero;
            if (sprite == null) return false;
            Bounds b = sprite.bounds;
            center = b.center; size = b.size;
            return true;
        }
    }

    public class MeshRenderer : Renderer
    {
        internal Vector3 meshSize = Vector3.zero;   // the mesh's local size (a primitive's); a TextMesh's text box overrides it

        internal override bool LocalBox(out Vector3 center, out Vector3 size)
        {
            TextMesh tm = GetComponent<TextMesh>();
            if (tm != null) return tm.LocalBox(out center, out size);
            center = Vector3.zero; size = meshSize;
            return true;
        }
    }

    // Text drawn by a MeshRenderer. Its box (no glyphs are drawn): with h = characterSize × fontSize × 0.1
    // units (fontSize 0 counts as 16), a line is h high and a character 0.5 × h wide; the width is that of the
    // longest line (rich-text tags not counted), placed around the transform by the anchor.
    public class TextMesh : Component
    {
        public string text = "";
        public Color color = Color.white;
        public int fontSize;
        public FontStyle fontStyle = FontStyle.Normal;
        public float characterSize = 1f;
        public TextAnchor anchor = TextAnchor.UpperLeft;
        public bool richText = true;

        internal override void EngineAdded() { if (GetComponent<MeshRenderer>() == null) gameObject.AddComponent<MeshRenderer>(); }

        internal bool LocalBox(out Vector3 center, out Vector3 size)
        {
            string t = text ?? "";
            if (richText) t = Regex.Replace(t, "<[^>]*>", "");
            string[] lines = t.Split('\n');
            int longest = 0;
            foreach (string l in lines) longest = Math.Max(longest, l.TrimEnd('\r').Length);
            float h = characterSize * (fontSize == 0 ? 16 : fontSize) * 0.1f;
            float w = longest * 0.5f * h, ht = t.Length == 0 ? 0f : lines.Length * h;
            string a = anchor.ToString();
            float cx = a.EndsWith("Left") ? w / 2f : a.EndsWith("Right") ? -w / 2f : 0f;
            float cy = a.StartsWith("Upper") ? -ht / 2f : a.StartsWith("Lower") ? ht / 2f : 0f;
            center = new Vector3(cx, cy, 0f); size = new Vector3(w, ht, 0f);
            return true;
        }
    }
}
