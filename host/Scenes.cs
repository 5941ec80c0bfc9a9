// The scene builders the host registers (one file a scene: Scene_<name>.cs) and the small helpers they share
// to make objects as a scene file holds them: position, parent, layer, tag, sprite, collider, animator
// controller, text, camera. Sprites and controllers come from the Resources folders under Assets.
using System;
using UnityEngine;

static class Scenes
{
    // Each builder prints the scene's name as the engine loads it.
    public static void Register()
    {
        Add("splash_screen", Scene_splash_screen.Build);
        Add("persist", Scene_persist.Build);
        Add("main_menu", Scene_main_menu.Build);
        Add("scene11", Scene_houses.Build<sc11_bgnd_class>);
        Add("scene12", Scene_houses.Build<sc12_bgnd_class>);
        Add("scene13", Scene_houses.Build<sc13_bgnd_class>);
        Add("scene14", Scene_houses.Build<sc14_bgnd_class>);
        Add("level_menu", Scene_level_menu.Build);
        Add("video", Scene_video.Build);
        Add("double", Scene_double.Build);
        Add("shop", Scene_shop.Build);
        Add("scene01", Scene_scene01.Build);
        Add("map", Scene_map.Build);
    }

    static void Add(string name, Action build)
    {
        EngineHost.RegisterScene(name, () => { Console.WriteLine("scene: " + name); build(); });
    }
}

static class Make
{
    // An object at a world position, under a parent, on a layer, with a tag.
    public static GameObject Obj(string name, float x = 0f, float y = 0f, float z = 0f, GameObject parent = null, string layer = null, string tag = null)
    {
        GameObject go = new GameObject(name);
        if (parent != null) go.transform.parent = parent.transform;
        go.transform.position = new Vector3(x, y, z);
        go.layer = layer != null ? LayerMask.NameToLayer(layer) : parent != null ? parent.layer : 0;
        if (tag != null) go.tag = tag;
        return go;
    }

    // Adds a component and sets its Inspector fields.
    public static GameObject With<T>(this GameObject go, Action<T> set = null) where T : Component
    {
        T c = go.AddComponent<T>();
        if (set != null) set(c);
        return go;
    }

    public static Sprite Spr(string path) { return Resources.Load<Sprite>(path); }

    // A SpriteRenderer showing the image at path, and a box collider of its size when clickable.
    public static GameObject Sprite(this GameObject go, string path, bool box = false)
    {
        go.AddComponent<SpriteRenderer>().sprite = path != null ? Spr(path) : null;
        if (box) go.AddComponent<BoxCollider2D>();
        return go;
    }

    public static GameObject Anim(this GameObject go, string controller)
    {
        go.AddComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(controller);
        return go;
    }

    public static GameObject Text(this GameObject go, string text, int fontSize = 26, float charSize = 0.1f, TextAnchor anchor = TextAnchor.MiddleCenter)
    {
        TextMesh t = go.AddComponent<TextMesh>();
        t.text = text; t.fontSize = fontSize; t.characterSize = charSize; t.anchor = anchor;
        return go;
    }

    // An orthographic camera of the 1366×768 template (100 pixels a unit) drawing the named layers,
    // or everything when none is named.
    public static GameObject Cam(this GameObject go, float depth, params string[] layers)
    {
        Camera c = go.AddComponent<Camera>();
        c.orthographic = true; c.orthographicSize = 3.84f; c.depth = depth; c.nearClipPlane = 0.3f; c.farClipPlane = 1000f;
        if (layers.Length != 0)
        {
            c.cullingMask = 0;
            foreach (string l in layers) c.cullingMask |= 1 << LayerMask.NameToLayer(l);
            c.clearFlags = CameraClearFlags.Depth;
        }
        return go;
    }
}
