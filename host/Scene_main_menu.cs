// Scene main_menu: the background (background_main_menuClass, with its two looping videos and the fireworks),
// HelloText, the title and the girl; the buttons play and more/less, and the ones the more/less chain shows
// (profile, difficult, exit on the left, options, credits, achievement on the right), each with its caption
// made from the menu atlas; the difficulty, profile and credits submenus in the white panel's area (x −3..3,
// y −2..2), the name window and the delete window. The options controls, the submenu panels and the font
// templates come from persist (Scene_persist.cs). The camera has no Animator: sound_play_ctrl gives it the
// shared camera controller, main_camera and blink_active_objs_class on arrival.
using UnityEngine;
using static Make;

static class Scene_main_menu
{
    const string M = "Images/Menu/", P = "Images/Menu/Profile/";

    public static void Build()
    {
        Obj("Main Camera", 0f, 0f, -10f, tag: "MainCamera").Cam(0f);

        GameObject fireworks = Obj("ParticleFireWorks_stars_mm", 0f, 2.5f, 18f).With<ParticleSystem>();
        Obj("background_main_menu", 0f, 0f, 20f).Sprite(M + "bg_main_menu", box: true).With<background_main_menuClass>(b =>
        {
            b.PVideoFile = Resources.Load<MovieTexture>(M + "Video/mm_video1");
            b.PVideo2File = Resources.Load<MovieTexture>(M + "Video/mm_video2");
            b.posWorld_Video_v3 = new Vector3(3.6f, 2.6f, 19f);
            b.posWorld_Video2_v3 = new Vector3(-3.6f, 2.6f, 19f);
            b.ObjParticleFireWorks_stars_mm = fireworks;
        });
        Obj("title_game_mm", 0f, 3f, 5f).Sprite(M + "mm_logo").With<title_game_class>();
        GameObject eyes = Obj("eyes_hero_girl_mm", 4.6f, -0.2f, 9f).Sprite(M + "eyes_hero_girl_mm")
            .Anim("Animations/Menu/eyes_hero_girl_mm").With<eyes_hero_girl_mm_class>();
        Obj("hero_girl_mm", 4.6f, -1.2f, 10f).Sprite(M + "hero_girl_mm").With<hero_girl_mm_class>(g => g.ObjEyes = eyes);
        Obj("HelloText", 0f, 2.3f, 5f).Text("", 30);

        // ---- the menu's buttons: sprites from the menu atlas, captions from the interface XML ----
        Button<btn_play_control>("btn_play_mm", -4.8f, 1.6f);
        Button<btn_profile_control>("btn_profile_mm", -4.8f, 0.8f);
        Button<btn_difficult_control>("btn_dfclt_mm", -4.8f, 0f);
        Button<btn_exit_control>("btn_exit_mm", -4.8f, -0.8f);
        Button<btn_options_control>("btn_opt_mm", 4.8f, 1.6f);
        Button<btn_credits_control>("btn_credits_mm", 4.8f, 0.8f);
        Button<btn_achievement_control>("btn_achievement_mm", 4.8f, 0f);
        Obj("btn_moreless_mm", -4.8f, -2.6f, 0f).Sprite(null).Anim("Animations/Menu/btn_moreless")
            .With<buttonfont_chang_img_behav>().With<button_scale_behav>().With<btn_moreless_control>();

        // ---- difficulty submenu ----
        Difficult<btn_light_mm_diffclt>("btn_light_mode_mm_diffclt", "light", 0.8f, "Лёгкая");
        Difficult<btn_normal_mm_diffclt>("btn_normal_mode_mm_diffclt", "normal", 0f, "Нормальная");
        Difficult<btn_hard_mm_diffclt>("btn_hard_mode_mm_diffclt", "hard", -0.8f, "Сложная");

        // ---- profile submenu: title, five player rows (heights from BufYPosProfile), new and delete ----
        Obj("title_profile_submenu_mm", 0f, 1.7f, 0f).Text("", 28).With<title_profile_submenu_mm_class>();
        for (int i = 0; i < MainMenuGlobClass.DEF_count_player_profile; i++)
        {
            GameObject row = Obj("playerrow_mm_profile" + i, 0f, 0f, 0f).Sprite(P + "row_profile", box: true);
            GameObject name = Obj("playername_row" + i, 0f, 0f, -0.1f, row).Text("", 26);
            int n = i;
            row.With<playerrow_mm_profileClass>(r => { r.numRow = n; r.PTextNameObj = name; });
        }
        ProfileButton("btn_new_player_mm_profile", -1.3f, -1.7f, 0f, null, "Новый");
        ProfileButton("btn_delete_player_mm_profile", 1.3f, -1.7f, 0f, null, "Удалить");

        // ---- credits submenu ----
        Obj("text_credits_mm", 0f, 0.5f, 0f).Text("", 28).With<text_credits_mm_class>();

        // ---- the name window: a screen-wide blocker holding the typed name and OK ----
        GameObject win = Obj("window_enter_player_name", 0f, 0f, -2f).Sprite(P + "window_enter_player_name", box: true);
        win.GetComponent<BoxCollider2D>().size = new Vector2(13.66f, 7.68f);
        Obj("label_enter_player_name", 0f, 0.7f, -2.1f, win).Text("Введите имя:", 28);
        GameObject typed = Obj("text_enter_player_name", 0f, 0.1f, -2.1f, win).Text("", 30);
        ProfileButton("btn_ok_enter_player_name", 0f, -0.7f, -2.2f, win, "ОК");
        Obj("gui_enter_player_name").With<gui_enter_player_name>(g => { g.PWindowObj = win; g.PTextNameObj = typed; });

        // ---- the delete window over the profile area: its texts and yes/no ----
        GameObject del = Obj("bg_delete_profile_mm", 0f, 0f, -1f).Sprite(P + "bg_delete_profile", box: true);
        del.GetComponent<BoxCollider2D>().size = new Vector2(6f, 4f);
        del.With<bg_delete_profile_mm_class>();
        Obj("text1_bg_delete_profile_mm", 0f, 0.6f, -1.1f).Text("", 28).With<text1_bg_delete_profile_mm_class>();
        Obj("text2_bg_delete_profile_mm", 0f, 0.1f, -1.1f).Text("", 26).With<text2_bg_delete_profile_mm_class>();
        ProfileButton("btn_yes_delete_profile_mm", -1.1f, -0.8f, -1.2f, del, "Да");
        ProfileButton("btn_no_delete_profile_mm", 1.1f, -0.8f, -1.2f, del, "Нет");
    }

    // A menu button of the more/less chain: its atlas sprite and caption come from its control's Start.
    static void Button<T>(string name, float x, float y) where T : Component
    {
        Obj(name, x, y, 0f).Sprite(null).Anim("Animations/Menu/btn_mm")
            .With<buttonfont_chang_img_behav>().With<button_scale_behav>().With<T>();
    }

    static void Difficult<T>(string name, string img, float y, string caption) where T : Component
    {
        GameObject b = Obj(name, 0f, y, 0f).Sprite("Images/Menu/Difficult/btn_" + img + "_mode", box: true);
        Obj(name + "_text", 0f, y, -0.1f, b).Text(caption, 26);
        b.With<T>();
    }

    static void ProfileButton(string name, float x, float y, float z, GameObject parent, string caption)
    {
        GameObject b = Obj(name, x, y, z, parent).Sprite(P + "btn_profile", box: true).With<btn_profiles_mm_class>();
        Obj(name + "_text", x, y, z - 0.1f, b).Text(caption, 26).With<text_on_btns_profiles_mm_class>();
    }
}
