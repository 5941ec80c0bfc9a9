// Scene level_menu: the background with its twelve blinking windows and lvmenu_bgnd_class, which clones
// the button and label templates into the hundred level buttons (a button shows its level if reached, with
// its stars as children) and then hides the templates; the button back to the main menu with its caption.
using UnityEngine;
using static Make;

static class Scene_level_menu
{
    const string D = "Images/LevelMenu/";

    public static void Build()
    {
        Obj("Main Camera", 0f, 0f, -10f, tag: "MainCamera").Cam(0f);
        GameObject bg = Obj("lvmenu_bgnd", 0f, 0f, 190f).Sprite(D + "bg");
        GameObject button = Obj("button_temp", 0f, 0f, 185f).Sprite(D + "button", box: true);
        GameObject[] star = new GameObject[3];
        for (int i = 0; i < 3; i++) star[i] = Obj("star_" + (i + 1), -0.2f + 0.2f * i, -0.25f, 184f, button).Sprite(D + "star");
        button.With<lvmenu_button_class>(b => { b.star_1 = star[0]; b.star_2 = star[1]; b.star_3 = star[2]; });
        GameObject text = Obj("text_temp", 0f, 0.35f, 184f).Text("", 20);
        GameObject[] win = new GameObject[12];
        for (int i = 0; i < 12; i++) win[i] = Obj("okoshko_" + (i + 1).ToString("00"), -6.6f + (i % 6) * 0.3f, 3f - (i / 6) * 0.5f, 189f, bg).Sprite(D + "okoshko");
        bg.With<lvmenu_bgnd_class>(b =>
        {
            b.button_temp = button; b.text_temp = text;
            for (int i = 0; i < 12; i++) typeof(lvmenu_bgnd_class).GetField("okoshko_" + (i + 1).ToString("00")).SetValue(b, win[i]);
        });
        GameObject caption = Obj("text_menu", 5.5f, -3.3f, 179f).Text("", 24);
        Obj("lvmenu_menu", 5.5f, -3.3f, 180f).Sprite(D + "menu_normal", box: true).With<lvmenu_menu_class>(m =>
        {
            m.reset_normal = Spr(D + "menu_normal"); m.reset_glow = Spr(D + "menu_glow"); m.reset_push = Spr(D + "menu_push"); m.text_menu = caption;
        });
    }
}
