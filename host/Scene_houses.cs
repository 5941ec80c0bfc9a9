// Scenes scene11–scene14, the house-reveal scenes (alike but for their class, sc11..sc14_bgnd_class): a
// full-screen background that carries the class and takes the click that leaves early, and its five houses,
// which the class hides at Start and shows as they are earned.
using UnityEngine;
using static Make;

static class Scene_houses
{
    public static void Build<T>() where T : Component
    {
        string n = typeof(T).Name.Substring(2, 2), dir = "Images/GameScenes/Scene" + n + "/";
        Obj("Main Camera", 0f, 0f, -10f, tag: "MainCamera").Cam(0f);
        GameObject bg = Obj("bgnd_scene" + n, 0f, 0f, 10f).Sprite(dir + "bg", box: true);
        GameObject[] dom = new GameObject[5];
        for (int i = 0; i < 5; i++) dom[i] = Obj("dom_" + (i + 1), -5f + 2.5f * i, -1f, 9f, bg).Sprite(dir + "dom_" + (i + 1));
        bg.With<T>(c => { for (int i = 0; i < 5; i++) typeof(T).GetField("dom_" + (i + 1)).SetValue(c, dom[i]); });
    }
}
