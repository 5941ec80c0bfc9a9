// Stand-in for the TexturePacker atlas loader plug-in: TPAtlas, the frames of one atlas (format in TPackManager.cs).
// A frame's texture is blank (no pixels on this machine) but has the frame's size and name.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public class TPAtlas
{
    readonly Dictionary<string, Vector2> frames = new Dictionary<string, Vector2>();
    readonly Dictionary<string, Texture2D> textures = new Dictionary<string, Texture2D>();

    public TPAtlas(string frameList)
    {
        foreach (string raw in frameList.Split('\n'))
        {
            string line = raw.Trim();
            if (line.Length == 0 || line[0] == '#') continue;
            string[] p = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            frames[p[0]] = new Vector2(int.Parse(p[1], CultureInfo.InvariantCulture), int.Parse(p[2], CultureInfo.InvariantCulture));
        }
    }

    // The frame's texture, or null for a name the atlas does not list.
    public Texture2D getUnityTexture(string name)
    {
        Texture2D tex;
        if (textures.TryGetValue(name, out tex)) return tex;
        Vector2 size;
        if (!frames.TryGetValue(name, out size)) return null;
        tex = new Texture2D((int)size.x, (int)size.y);
        tex.name = name;
        textures[name] = tex;
        return tex;
    }
}
