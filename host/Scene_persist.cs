// Scene persist: the objects the game keeps through every scene (each registers itself with its manager in
// Awake or Start and is kept with DontDestroyOnLoad), and unload_persist_scene, which goes on to the scene
// named when persist was loaded (main_menu). The view is the 1366×768 template at 100 pixels a unit:
// x −6.83..6.83, y −3.84..3.84; every camera stands at z −10 looking along +z.
using UnityEngine;
using static Make;

static class Scene_persist
{
    const string I = "Interface";

    public static void Build()
    {
        // ---- cameras ----
        Obj("Main Camera", 0f, 0f, -10f, tag: "MainCamera").Cam(0f);
        Obj("MiniPlanCamera", 0f, 0f, -10f).Cam(1f, "MiniPlan");
        Obj("InterfaceCamera", 0f, 0f, -10f).Cam(2f, I, "AboveInterface").With<interface_camera>();
        Obj("MenuCamera", 0f, 0f, -10f).Cam(3f, "MenuOpt").With<menu_camera>();
        Obj("DiaryCamera", 0f, 0f, -10f).Cam(4f, "Diary").With<diary_camera>();
        Obj("MapCamera", 0f, 0f, -10f).Cam(5f, "Map").With<CameraFilterPack_FX_Spot>().With<map_camera>();
        Obj("TextureCamera", 0f, 0f, -10f).Cam(6f, "RendTexture_camera").With<texture_camera>();
        Obj("FadeCamera", 0f, 0f, -10f).Cam(7f, I).With<fade_camera_class>();

        // ---- managers: sound (with the mouse lock trigger and the inventory's fly particles), save, atlases ----
        GameObject lockTrigger = Obj("FullLockTrigger", 0f, 0f, 13f, layer: I).Sprite("Images/Interface/full_lock", box: true).With<full_lock_class>();
        GameObject[] fly = new GameObject[8], fly2 = new GameObject[8], target = new GameObject[8];
        for (int i = 0; i < 8; i++)
        {
            float x = -3.5f + i;   // the inventory's slots along the bottom of the view
            target[i] = Obj("TargetFlyInv" + (i + 1), x, -3.35f, 19f, layer: I);
            fly[i] = Particle("ParticleFlyInv" + (i + 1)).With<EffectSettings>();
            fly2[i] = Particle("ParticleFlyInvDouble" + (i + 1)).With<EffectSettings>();
            fly[i].SetActive(false); fly2[i].SetActive(false);
        }
        Obj("AudioSystem").With<sound_play_ctrl>(s =>
        {
            s.font_desc_inv = new Font("Arial");
            s.BufPfFlyParticleFlyInv = fly; s.BufPfFlyParticleDoubleFlyInv = fly2; s.BufTargetFlyParticleFlyInv = target;
            s.PLockTrigger = lockTrigger;
        }).With<InitSaveSceneStruct>();
        Obj("LoadResTexGuiEmpty").With<LoadResTexGuiClass>();
        Obj("glob_fade_sprite", 0f, 0f, 2f).Sprite("Images/Interface/fade").Anim("Animations/Persist/glob_fade_sprite").With<glob_fade_sprite>();

        // ---- text templates ----
        Obj("Text3dDescTemplate", 0f, 0f, 15f, layer: I).Text("", 22).GetComponent<MeshRenderer>().enabled = false;
        Obj("Text3dArialFontTemplate", 0f, 0f, 0f, layer: I).Text("", 26).With<font_btnmenu_template_class>();
        Obj("Text3dGeorgeFontTemplate", 0f, 0f, 0f, layer: I).Text("", 26).With<font_btnmenu_template_class>();
        Obj("Text3dBtnMenuFontTemplate", 0f, 0f, 0f, layer: I).Text("", 26).With<font_btnmenu_template_class>();
        // A dialog line and a help line: their width is the wrap limit of every line made from them.
        Obj("TextDialogTemplate", 0f, 0f, 49f, layer: I).Text(new string('W', 30), 24, anchor: TextAnchor.MiddleLeft).With<dlg_text_template_class>();
        Obj("TextTemplateMgHelp", 0f, 0f, 30f, layer: I).Text(new string('W', 30), 24, anchor: TextAnchor.MiddleLeft).With<text_template_mg_help_class>();

        // ---- titles and the end of a minigame ----
        Obj("frame_title_effect", 0f, 0f, 6f, layer: I).Sprite("Images/Interface/Dialog/frame_title_effect")
            .Anim("Animations/Persist/Dialog/frame_title_effect").With<frame_title_effect_class>();
        Obj("eff_begunok", 0f, 0f, 4f, layer: I).Sprite("Images/Interface/Dialog/eff_begunok")
            .Anim("Animations/Persist/Dialog/eff_begunok").With<eff_begunok_class>();
        Obj("Text3dEndOfMg", 0f, 0f, 5f, layer: I).Text("", 40).Anim("Animations/Persist/Dialog/Text3dEndOfMg").With<Text3dEndOfMgClass>();
        Particle("ParticleFrameEndOfMg").With<ParticleFrameEndOfMg_class>();
        Particle("ParticleMoveEndOfMg").With<ParticleMoveEndOfMg_class>();

        // ---- particle templates ----
        Particle("ParticleBlinkActiveObj").With<blink_particle_class>();
        Particle("ParticleApplyObject").With<particle_apply_object_class>();
        Particle("ParticleDisappearObject").With<particle_disappear_object_class>();
        Particle("ParticleHogMainScene").With<particle_hog_mainscene_class>();
        Particle("ParticleHomeShow").With<particle_home_show_class>();

        Tutorial();
        Diary();
        Money();
        AskDouble();
        OptionsMenu();
        InterfacePanel.Build();
        Persist_panels.Build();

        Obj("unload_persist_scene").With<unload_persist_scene>();
    }

    static GameObject Particle(string name) { return Obj(name, 0f, 0f, 3f, layer: I).With<ParticleSystem>(); }

    // Four states of a button from one placeholder image.
    static void States(Component b, string path)
    {
        foreach (string f in new[] { "SpriteNorm", "SpriteHover", "SpritePressed", "SpriteInActive" }) b.GetType().GetField(f).SetValue(b, Spr(path));
    }

    // The tutorial window: text lines, OK/Cancel and close buttons as its children; the arrow on its own.
    static void Tutorial()
    {
        GameObject bg = Obj("bg_tutorial", 0f, 0f, 8f, layer: I).Sprite("Images/Interface/Tutorial/bg_tutorial");
        GameObject[] lines = new GameObject[4];
        for (int i = 0; i < 4; i++)
            lines[i] = Obj("text_tutorial" + (i + 1), -2.2f, 0.75f - 0.3f * i, 7f, bg).Text(i == 0 ? new string('W', 32) : "", 28, anchor: TextAnchor.MiddleLeft);
        GameObject ok = Obj("btn_ok_tutor", -1f, -0.75f, 7f, bg).Sprite(null)
            .With<buttonfont_chang_img_behav>().With<button_scale_behav>().With<btn_ok_tutor_class>(b => States(b, "Images/Interface/Tutorial/btn_tutor"));
        GameObject cancel = Obj("btn_cancel_tutor", 1f, -0.75f, 7f, bg).Sprite(null)
            .With<buttonfont_chang_img_behav>().With<button_scale_behav>().With<btn_cancel_tutor_class>(b => States(b, "Images/Interface/Tutorial/btn_tutor"));
        Obj("btn_close_tutor", 2.3f, 0.8f, 7f, bg).Sprite(null).With<button_chang_img_behav>().With<button_scale_behav>().With<btn_close_tutor_class>();
        GameObject arrow = Obj("arrow_tutorial", 0f, 0f, 7f, layer: I).Sprite("Images/Interface/Tutorial/arrow_tutorial");
        bg.With<bg_tutorial_class>(t => { t.BufTextObj = lines; t.ObjArrow = arrow; t.ObjBtnOk = ok; t.ObjBtnCancel = cancel; });
    }

    // The diary: backgrounds, the two page objects with their numbers and pictures, the row template,
    // the slider with its pointer and label, the arrows.
    static void Diary()
    {
        const string D = "Diary";
        Obj("BgDiary2", 0f, 0f, 12f, layer: D).Sprite("Images/Diary/bg_diary2").With<bg_diary_class>();
        Obj("BgDiary1", 0f, 0f, 11f, layer: D).Sprite("Images/Diary/bg_diary1").With<bg_diary_class>();
        for (int p = 1; p <= 2; p++)
        {
            Obj("ParentDiary_page" + p, 0f, 0.2f, 10f, layer: D).Sprite("Images/Diary/page_diary").With<parent_diary_page_class>();
            Obj("PicDiary" + p, 2.5f, 1f, 9f, layer: D).Sprite("Images/Diary/pict_diary").With<pict_diary_class>();
            Obj("NumDiaryPage" + p + "L", -2.2f, -2.2f, 9f, layer: D).Text("", 24).With<string_text_diary_class>();
            Obj("NumDiaryPage" + p + "R", 2.2f, -2.2f, 9f, layer: D).Text("", 24).With<string_text_diary_class>();
        }
        Obj("RowTextPage1", -4f, 2f, 9f, layer: D).Text("", 24, anchor: TextAnchor.MiddleLeft).With<string_text_diary_class>();
        Obj("SliderDiary", 0f, -2.9f, 9f, layer: D).Sprite("Images/Diary/slider_diary", box: true).With<slider_diary_class>();
        Obj("PointerSliderDiary", 0f, -2.9f, 8f, layer: D).Sprite("Images/Diary/pointer_slider_diary").With<pointer_slider_diary_class>();
        Obj("BgLabelSliderDiary", 0f, -3.35f, 8f, layer: D).Sprite("Images/Diary/label_bg_slider_diary").With<label_bg_slider_diary_class>();
        Obj("Label_Num_slider_diary", 0f, -3.35f, 7f, layer: D).Text("", 22).With<string_text_diary_class>();
        Obj("ArrowLeftDiary", -4.5f, -2.2f, 9f, layer: D).Sprite(null).With<button_chang_img_behav>().With<button_scale_behav>().With<arrow_left_diary_class>();
        Obj("ArrowRightDiary", 4.5f, -2.2f, 9f, layer: D).Sprite(null).With<button_chang_img_behav>().With<button_scale_behav>().With<arrow_right_diary_class>();
    }

    // The total money window at the top right: its label and value are children shown and hidden with it.
    static void Money()
    {
        GameObject bg = Obj("bg_total_money", 5.3f, 3.45f, 20f, layer: I).Sprite("Images/Interface/Total/bg_total_money").With<bg_total_money_class>();
        Obj("text_total_money", 4.3f, 3.45f, 19f, bg).Text("", 22, anchor: TextAnchor.MiddleLeft).With<text_total_money_class>();
        Obj("value_total_money", 6f, 3.45f, 19f, bg).Text("0", 22).With<value_total_money_class>();
    }

    // The offer to double the winnings ("Key_AskDouble" of the render menus).
    static void AskDouble()
    {
        GameObject partic = Particle("ParticleAskDouble").With<ParticleAskDouble_class>();
        Obj("bg_ask_double", 0f, 0f, 3f, layer: I).Sprite("Images/Double/AskDouble/bg_ask_double").With<bg_ask_double_class>(b => b.particObj = partic);
        Obj("title_ask_double", 0f, 1.4f, 2f, layer: I).Sprite("Images/Double/AskDouble/title_ask_double").With<Title_ask_double_class>();
        Obj("question_ask_double", 0f, 0.5f, 2f, layer: I).Text("Удвоить выигрыш?", 28).With<question_ask_double_class>();
        Obj("win_ask_double", 0f, -0.2f, 2f, layer: I).Text("0", 32).With<Win_ask_double_class>();
        Obj("btn_yes_ask_double", -1.2f, -1.2f, 2f, layer: I).Sprite(null).With<buttonfont_chang_img_behav>().With<button_scale_behav>()
            .With<btn_yes_ask_double_class>(b => b.particObj = partic);
        Obj("btn_no_ask_double", 1.2f, -1.2f, 2f, layer: I).Sprite(null).With<buttonfont_chang_img_behav>().With<button_scale_behav>()
            .With<btn_no_ask_double_class>(b => b.particObj = partic);
        Obj("btn_close_ask_double", 2.7f, 1.7f, 2f, layer: I).Sprite(null).With<button_chang_img_behav>().With<button_scale_behav>()
            .With<btn_close_ask_double_class>(b => b.particObj = partic);
    }

    // The options submenu (main menu and game scenes alike) and the white/black panels every submenu
    // grows from and shrinks into.
    static void OptionsMenu()
    {
        Obj("white_increment_mm", 0f, 0f, 1f, layer: I).Sprite("Images/Menu/white_submenu").With<white_increment_menuClass>();
        Obj("white_decrement_mm", 0f, 0f, 1f, layer: I).Sprite("Images/Menu/white_submenu").With<white_decrement_menuClass>();
        Obj("black_decrement_mm", 0f, 0f, 1.5f, layer: I).Sprite("Images/Menu/black_submenu").With<black_decrement_menuClass>();
        Option<btn_music_mute>("music_mute_mm_opt", 0.8f, (b, check, bar, ptr) => { b.PCheckObj = check; b.PSliderObj = bar; b.PPointerObj = ptr; });
        Option<btn_sound_mute>("sound_mute_mm_opt", 0f, (b, check, bar, ptr) => { b.PCheckObj = check; b.PSliderObj = bar; b.PPointerObj = ptr; });
        Option<btn_fullscreen_contol>("fullscreen_control_mm_opt", -0.8f, (b, check, bar, ptr) => b.PCheckObj = check);
    }

    // An option: its clickable caption, a check mark, and (for volumes) a slider bar with its pointer.
    static void Option<T>(string name, float y, System.Action<T, GameObject, GameObject, GameObject> set) where T : Component
    {
        GameObject opt = Obj(name, -1.2f, y, 0f, layer: I).Sprite("Images/Menu/Options/" + name, box: true);
        GameObject check = Obj(name + "_check", -2.4f, y, -0.1f, opt).Sprite("Images/Menu/Options/opt_check");
        GameObject bar = null, ptr = null;
        if (typeof(T) != typeof(btn_fullscreen_contol))
        {
            bar = Obj(name + "_slider", 1.4f, y, 0f, opt).Sprite("Images/Menu/Options/opt_slider");
            ptr = Obj(name + "_pointer", 1.4f, y, -0.1f, bar).Sprite("Images/Menu/Options/opt_pointer");
        }
        opt.With<T>(b => set(b, check, bar, ptr));
    }
}
