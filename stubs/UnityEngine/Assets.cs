// Stand-in for the 2D engine's API (not the engine): the asset types Resources.Load gives and the game makes:
// TextAsset, Texture, Texture2D, Sprite, Material, Shader, Font, AudioClip, MovieTexture.
// There are no pixels on this machine: a texture keeps its size, a sprite its rect and bounds.
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        private readonly byte[] m_Bytes;
        internal TextAsset(byte[] bytes) { m_Bytes = bytes; }
        // Decoded as the engine does: UTF-8 unless a byte-order mark says otherwise; the mark is not part of the text.
        public string text { get { using (StreamReader r = new StreamReader(new MemoryStream(m_Bytes), Encoding.UTF8, true)) return r.ReadToEnd(); } }
        public override string ToString() { return text; }
    }

    public class Texture : Object
    {
        internal int m_Width, m_Height;
        public int width { get { return m_Width; } }
        public int height { get { return m_Height; } }
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height) { m_Width = width; m_Height = height; }
        public Texture2D(int width, int height, TextureFormat format, bool mipChain) : this(width, height) { }
        // No pixels are kept on this machine (nothing is drawn), so there is nothing to copy from the screen or upload.
        public void ReadPixels(Rect source, int destX, int destY, bool recalculateMipMaps) { }
        public void Apply() { }
    }

    public class Sprite : Object
    {
        private Sprite() { }
        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }
        public Vector2 pivot { get; private set; }   // in pixels from the rect's lower left corner
        public float pixelsPerUnit { get; private set; }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) { return Create(texture, rect, pivot, 100f); }
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit)
        {
            Sprite s = new Sprite();
            s.texture = texture; s.rect = rect; s.pixelsPerUnit = pixelsPerUnit;
            s.pivot = new Vector2(pivot.x * rect.width, pivot.y * rect.height);
            return s;
        }

        // Local bounds in world units: the rect's size over pixelsPerUnit, shifted so the pivot is at the origin.
        public Bounds bounds
        {
            get
            {
                Vector3 size = new Vector3(rect.width / pixelsPerUnit, rect.height / pixelsPerUnit, 0f);
                Vector3 center = new Vector3((rect.width / 2f - pivot.x) / pixelsPerUnit, (rect.height / 2f - pivot.y) / pixelsPerUnit, 0f);
                return new Bounds(center, size);
            }
        }
    }

    public class Shader : Object
    {
        static readonly Dictionary<string, Shader> s_Shaders = new Dictionary<string, Shader>();
        public static Shader Find(string name)
        {
            Shader s;
            if (!s_Shaders.TryGetValue(name, out s)) { s = new Shader(); s.name = name; s_Shaders[name] = s; }
            return s;
        }
    }

    public class Material : Object
    {
        internal Material() { shader = Shader.Find("Standard"); name = "Default-Material"; }
        public Shader shader { get; set; }
        public Color color { get; set; } = Color.white;
        public Texture mainTexture { get; set; }
    }

    public class Font : Object
    {
        public Font(string name) { this.name = name; }
    }

    public class AudioClip : Object
    {
        internal AudioClip(string name, float length) { this.name = name; this.length = length; }
        public float length { get; private set; }
    }

    // A video of a fixed length: plays from Play until its length has passed (unless loop); Stop rewinds.
    public class MovieTexture : Texture
    {
        internal Playback m_Playback;
        internal MovieTexture(string name, float duration, int width, int height, bool audio)
        {
            this.name = name; this.duration = duration; m_Width = width; m_Height = height;
            if (audio) audioClip = new AudioClip(name, duration);
        }
        public float duration { get; private set; }
        public AudioClip audioClip { get; private set; }
        public bool loop { get; set; }
        public bool isPlaying { get { return m_Playback.IsRunning(duration, loop); } }
        public void Play() { m_Playback.Play(); }
        public void Stop() { m_Playback.Stop(); }
    }

    // The clock of something that plays for a length of time (sound, video, particles), on the engine's Time.time.
    internal struct Playback
    {
        bool m_Running, m_Paused;
        float m_StartedAt, m_Offset;

        public float Elapsed { get { return m_Running ? m_Offset + (Time.time - m_StartedAt) : m_Offset; } }
        public bool Paused { get { return m_Paused; } }
        public bool IsRunning(float length, bool loop) { return m_Running && (loop || Elapsed < length); }
        // Resumes when paused, otherwise starts again from the beginning.
        public void Play()
        {
            if (!m_Paused) m_Offset = 0f;
            m_Running = true; m_Paused = false; m_StartedAt = Time.time;
        }
        public void Stop() { m_Running = false; m_Paused = false; m_Offset = 0f; }
        // Fast-forwarded by t seconds (from the start when restart), then paused.
        public void Simulate(float t, bool restart) { m_Offset = restart ? t : Elapsed + t; m_Running = false; m_Paused = true; }
    }
}
