// Scene main_menu: for now only its camera, so that the start arrives; the menu's objects (background,
// HelloText, the buttons and submenus) are still to be built here. The options controls, the submenu
// panels, the font templates and the other kept objects come from persist (Scene_persist.cs).
// The camera has no Animator: sound_play_ctrl gives it the shared camera controller, main_camera and
// blink_active_objs_class on arrival.
using static Make;

static class Scene_main_menu
{
    public static void Build()
    {
        Obj("Main Camera", 0f, 0f, -10f, tag: "MainCamera").Cam(0f);
    }
}
