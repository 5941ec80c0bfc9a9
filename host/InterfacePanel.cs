// Part of scene persist (called from Scene_persist.Build): the interface panel, on the Interface layer, tagged
// as the common interface that ManagerGlobaLFunc.ShowUserControls moves, and standing where a shown panel stands
// (inside the interface camera's view). At the bottom left its background inventory_bg_left (InterfCommonBgClass,
// which makes the panel's list; it hangs on the interface camera, which keeps it through every scene) with the
// map and diary buttons; at the bottom right the menu button, with the options menu's background (layer MenuOpt,
// behind the options, which the game scenes shift by CorrectionMenuPosV3 = (4, 0.5)), hidden until the menu
// opens. Button images: atlases Images/Interface/inv_*_set.
using UnityEngine;
using static Make;

static class InterfacePanel
{
    public static void Build()
    {
        Obj("inventory_bg_left", -5.75f, -3.2f, 21f, GameObject.Find("InterfaceCamera"), "Interface", "Tag_common_interf")
            .Sprite("Images/Interface/inventory_bg_left").With<InterfCommonBgClass>();
        Button("Btn_map_inv", -6.2f);
        Button("Btn_diary_inv", -5.3f);
        GameObject bg = Obj("BgOptionsMenu", 4f, 0.5f, 2f, layer: "MenuOpt").Sprite("Images/Menu/Options/bg_options_menu").With<subbg_for_rend_menu_class>();
        bg.SetActive(false);
        Button("Btn_menu_inv", 6.2f).GetComponent<btn_interface_inv_class>().PBgOptionsMenu = bg;
    }

    static GameObject Button(string name, float x)
    {
        return Obj(name, x, -3.1f, 20f, layer: "Interface", tag: "Tag_common_interf").Sprite(null)
            .With<buttonfont_chang_img_behav>().With<button_scale_behav>().With<btn_interface_inv_class>();
    }
}
