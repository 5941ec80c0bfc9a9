// Stand-in for the TexturePacker atlas loader plug-in: TPackManager keeps the atlases loaded by their Resources path.
// An atlas's frame list is a text asset at that path (e.g. Assets/_GAME/Resources/Cursors/cursor_gear_anim_set.txt),
// one frame a line: "NAME WIDTH HEIGHT" (sizes in pixels; blank lines and lines starting with # are skipped).
using System.Collections.Generic;
using UnityEngine;

public static class TPackManager
{
    static readonly Dictionary<string, TPAtlas> atlases = new Dictionary<string, TPAtlas>();

    // The atlas at that path, loaded once; null when there is no frame list there.
    public static TPAtlas getAtlas(string path)
    {
        TPAtlas atlas;
        if (atlases.TryGetValue(path, out atlas)) return atlas;
        TextAsset list = Resources.Load<TextAsset>(path);
        if (list == null) return null;
        atlas = new TPAtlas(list.text);
        atlases[path] = atlas;
        return atlas;
    }

    public static void unload(string path) { atlases.Remove(path); }
}
