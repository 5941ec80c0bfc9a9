// Stand-in for the 2D engine's API (not the engine): Resources, loading assets from every folder named
// "Resources" under Application.dataPath. `path` is the file's path inside such a folder without its extension
// (compared without regard to case, as the engine does). What a file gives:
//   .xml .txt   -> TextAsset (its bytes)
//   .png        -> Texture2D, or Sprite when a Sprite is asked for (whole image, pivot at the centre, 100 pixels
//                  a unit), of the width and height in the PNG's IHDR header; the pixels are not read
//   .controller -> RuntimeAnimatorController (format in RuntimeAnimatorController.cs)
//   .clip       -> AudioClip: a text line "length SECONDS"
//   .movie      -> MovieTexture: text lines "length SECONDS", "size WIDTH HEIGHT" and, when the video has
//                  sound, a line "audio" (its audioClip is then a clip of the same length)
// Nothing found, or nothing of the asked type: null. A loaded asset is given again while anything holds it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
    public static class Resources
    {
        static string s_IndexedDataPath;
        static Dictionary<string, List<string>> s_Index;   // lower-case path without extension -> files
        static readonly Dictionary<string, WeakReference<Object>> s_Cache = new Dictionary<string, WeakReference<Object>>();

        public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }

        public static Object Load(string path, Type systemTypeInstance)
        {
            List<string> files;
            string key = path.Replace('\\', '/').ToLowerInvariant();
            if (!Index().TryGetValue(key, out files))
            {
                s_Index = null;   // files may have come since the folders were read
                if (!Index().TryGetValue(key, out files)) return null;
            }
            foreach (string file in files)
            {
                Type kind = KindOf(file, systemTypeInstance);
                if (kind == null || !systemTypeInstance.IsAssignableFrom(kind)) continue;
                return LoadFile(file, kind);
            }
            return null;
        }

        // The engine frees the assets nothing refers to; here they are left to the garbage collector.
        public static void UnloadUnusedAssets()
        {
            GC.Collect();
            Object o;
            List<string> dead = new List<string>();
            foreach (KeyValuePair<string, WeakReference<Object>> e in s_Cache) if (!e.Value.TryGetTarget(out o)) dead.Add(e.Key);
            foreach (string k in dead) s_Cache.Remove(k);
        }

        static Dictionary<string, List<string>> Index()
        {
            string dataPath = Application.dataPath;
            if (s_Index != null && s_IndexedDataPath == dataPath) return s_Index;
            s_Index = new Dictionary<string, List<string>>();
            s_IndexedDataPath = dataPath;
            if (!Directory.Exists(dataPath)) return s_Index;
            foreach (string dir in Directory.GetDirectories(dataPath, "Resources", SearchOption.AllDirectories))
            {
                string[] found = Directory.GetFiles(dir, "*", SearchOption.AllDirectories);
                Array.Sort(found, StringComparer.Ordinal);
                foreach (string file in found)
                {
                    string rel = Path.GetRelativePath(dir, file).Replace('\\', '/');
                    string key = rel.Substring(0, rel.Length - Path.GetExtension(rel).Length).ToLowerInvariant();
                    List<string> list;
                    if (!s_Index.TryGetValue(key, out list)) s_Index[key] = list = new List<string>();
                    list.Add(file);
                }
            }
            return s_Index;
        }

        static Type KindOf(string file, Type asked)
        {
            switch (Path.GetExtension(file).ToLowerInvariant())
            {
                case ".xml": case ".txt": return typeof(TextAsset);
                case ".png": return asked == typeof(Sprite) ? typeof(Sprite) : typeof(Texture2D);
                case ".controller": return typeof(RuntimeAnimatorController);
                case ".clip": return typeof(AudioClip);
                case ".movie": return typeof(MovieTexture);
                default: return null;
            }
        }

        static Object LoadFile(string file, Type kind)
        {
            string key = kind.Name + "|" + file;
            WeakReference<Object> wr;
            Object asset;
            if (s_Cache.TryGetValue(key, out wr) && wr.TryGetTarget(out asset)) return asset;
            string name = Path.GetFileNameWithoutExtension(file);
            if (kind == typeof(TextAsset)) asset = new TextAsset(File.ReadAllBytes(file));
            else if (kind == typeof(Texture2D)) asset = ReadPng(file);
            else if (kind == typeof(Sprite))
            {
                Texture2D t = (Texture2D)LoadFile(file, typeof(Texture2D));
                asset = Sprite.Create(t, new Rect(0f, 0f, t.width, t.height), new Vector2(0.5f, 0.5f), 100f);
            }
            else if (kind == typeof(RuntimeAnimatorController)) asset = RuntimeAnimatorController.Parse(File.ReadAllLines(file));
            else
            {
                float length = 0f; int w = 0, h = 0; bool audio = false;
                foreach (string line in File.ReadAllLines(file))
                {
                    string[] p = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                    if (p.Length >= 2 && p[0] == "length") length = float.Parse(p[1], CultureInfo.InvariantCulture);
                    else if (p.Length >= 3 && p[0] == "size") { w = int.Parse(p[1], CultureInfo.InvariantCulture); h = int.Parse(p[2], CultureInfo.InvariantCulture); }
                    else if (p.Length >= 1 && p[0] == "audio") audio = true;
                }
                asset = kind == typeof(AudioClip) ? (Object)new AudioClip(name, length) : new MovieTexture(name, length, w, h, audio);
            }
            asset.name = name;
            s_Cache[key] = new WeakReference<Object>(asset);
            return asset;
        }

        // Width and height are the big-endian ints at bytes 16..23 (after the signature and the IHDR chunk's head).
        static Texture2D ReadPng(string file)
        {
            byte[] head = new byte[24];
            using (FileStream fs = File.OpenRead(file)) fs.ReadExactly(head, 0, 24);
            int w = (head[16] << 24) | (head[17] << 16) | (head[18] << 8) | head[19];
            int h = (head[20] << 24) | (head[21] << 16) | (head[22] << 8) | head[23];
            return new Texture2D(w, h);
        }
    }
}
