// Scene map: the map background (2048×2048, so that mapscene_camera's scroll bounds are its defaults ±3.41,
// ±6.4), the "I am here" mark, the two icon templates it clones for each scene's state (access only, access
// with tasks) and the close button, a child of the camera at the view's top right so that it stays in view
// while the map scrolls. The camera carries the spot effect the map opens and closes with.
using UnityEngine;
using static Make;

static class Scene_map
{
    public static void Build()
    {
        GameObject bg = Obj("map_bg", 0f, 0f, 10f).Sprite("Images/Map/map_bg");
        GameObject here = Obj("i_am_here", 0f, 0f, 4f).Sprite("Images/Map/i_am_here");
        GameObject only = Icon("icon_access_only"), tasks = Icon("icon_access_tasks");
        GameObject cam = Obj("Main Camera", 0f, 0f, -10f, tag: "MainCamera").Cam(0f).With<CameraFilterPack_FX_Spot>()
            .With<mapscene_camera>(m => { m.ObjBg = bg; m.ObjIamHere = here; m.ObjAccessOnlyScene = only; m.ObjAccessAndTaskOnScene = tasks; });
        Obj("map_close", 6.3f, 3.35f, 1f, cam).Sprite(null).With<button_chang_img_behav>().With<button_scale_behav>().With<map_close_set_class>();
    }

    static GameObject Icon(string name)
    {
        return Obj(name, 0f, 0f, 5f).Sprite(null).With<button_chang_img_behav>().With<button_scale_behav>()
            .With<map_icon_class>().With<show_exit_scene_title_class>();
    }
}
