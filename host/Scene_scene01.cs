// Scene scene01: the block-placement minigame. The 14×14 board's cells are clones of fishka_temp that
// sc01_control_class makes at x −0.8+0.3·col, y 2.1−0.3·row (z 180); trigger_main's collider lies behind the
// board and beyond it (a press off the board turns the held piece). The tray's 20 slots stand in four
// columns at the right (only the middle two are ever shown), the tool buttons at the left, the score, goal,
// time and level above the board. The start, help and results panels stand in front of it, hidden until
// the scripts show them. Sprites: Images/Minigame/sc01 (blank placeholders named as the Inspector's fields).
using System.Reflection;
using UnityEngine;
using static Make;

/// <summary>
/// Builds the scene's objects at fixed world positions and fills their scripts' Inspector fields,
/// mostly through With lambdas. Make.With runs each lambda right after AddComponent, so an object
/// can be wired only to objects already made above it. Numbered fields such as detal_01 and digit_0
/// are found by name through reflection, so the name formats used here must match the scripts'
/// field names.
/// </summary>
static class Scene_scene01
{
    /// <summary>
    /// Every sprite path in this scene starts with this folder and is loaded through Resources.Load
    /// by Make.Spr.
    /// </summary>
    const string P = "Images/Minigame/sc01/";

    /// <summary>
    /// Chains like Make.Sprite but prefixes the folder; a GameObject.Spr(...) call in this class
    /// resolves to this extension.
    /// </summary>
    static GameObject Spr(this GameObject go, string name, bool box = false) { return go.Sprite(P + name, box); }
    /// <summary>
    /// Inside this class the simple name Spr finds the extension above, so Make.Spr must be
    /// qualified here to reach the string-only loader.
    /// </summary>
    static Sprite S(string name) { return Make.Spr(P + name); }
    /// <summary>
    /// Returns the object so it can end a chain; callers call it last, after every component has
    /// been added while the object was still active.
    /// </summary>
    static GameObject Hidden(this GameObject go) { go.SetActive(false); return go; }
    // A label: its text is set by the scripts (or is the scene's own caption).
    static GameObject Label(string name, float x, float y, float z, GameObject parent = null, string text = "", int size = 26)
    {
        // A TextMesh at the smaller character size 0.05, where Make.Text's default is 0.1.
        return Obj(name, x, y, z, parent).Text(text, size, 0.05f);
    }
    // The button sprites of the sc01_trigger_* classes: normal, pressed, hovered.
    static void States(Component b, string name)
    {
        // The reflected fields are looked up on the button's runtime type, so one helper serves
        // every sc01_trigger_* class.
        System.Type t = b.GetType();
        // GetField returns null for a missing field, so a button class without reset_normal,
        // reset_push or reset_glow would throw here.
        t.GetField("reset_normal").SetValue(b, S(name + "_normal"));
        t.GetField("reset_push").SetValue(b, S(name + "_push"));
        t.GetField("reset_glow").SetValue(b, S(name + "_glow"));
        // ObjCtrlMinigame is optional: buttons without it are skipped by the null check.
        FieldInfo ctrl = t.GetField("ObjCtrlMinigame");
        if (ctrl != null) ctrl.SetValue(b, control);
    }

    /// <summary>
    /// Assigned at the top of Build, before any States call or lambda reads it.
    /// </summary>
    static GameObject control;

    public static void Build()
    {
        // Cam with no layers named leaves the culling mask alone, so this camera draws every
        // layer; at z −10 it looks toward the larger z values.
        Obj("Main Camera", 0f, 0f, -10f, tag: "MainCamera").Cam(0f);
        // z 199 is the largest z in the scene, so the background lies furthest back.
        Obj("bg", 0f, 0f, 199f).Spr("bg");
        // Gets its sc01_control_class only at the end of Build, once every object it refers to
        // exists.
        control = Obj("ObjCtrlMinigame");

        // ---- the board: the cell template, the trigger behind it ----
        GameObject fishka = Obj("fishka_temp", -0.8f, 2.1f, 180f).Spr("ten").With<sc01_plitka_rotate_class>();
        // The box spans x −2.25…4.55 and y −2.25…2.55. Cell centres run x −0.8…3.1 for columns
        // 0–13 and y 2.1…−1.8 for rows 0–13, so it covers the board and reaches past it, at z 190
        // behind the cells at 180.
        Obj("trigger_main", 1.15f, 0.15f, 190f).With<BoxCollider2D>(b => b.size = new Vector2(6.8f, 4.8f))
            .With<sc01_trigger_main_class>(t => t.ObjCtrlMinigame = control);

        // ---- the tray: slot k (1..20) in row (k−1)/4, column (k−1)%4 ----
        var detal = new GameObject[21];
        // Index 0 of detal stays unused so that slot k is detal[k], as the detal_01…detal_20
        // fields are filled.
        for (int k = 1; k <= 20; k++)
        {
            // The lambda captures n, the slot number given to sc01_detal_mouse_class.num_detal.
            int n = k;
            // Columns sit at x 3.9, 4.8, 5.7 and 6.6, and rows at y 2.0, 1.05, 0.1, −0.85 and
            // −1.8; for example, k = 6 gives row 1 and column 1, so x 4.8 and y 1.05, named
            // detal_06.
            detal[k] = Obj("detal_" + k.ToString("D2"), 3.9f + 0.9f * ((k - 1) % 4), 2.0f - 0.95f * ((k - 1) / 4), 180f).Spr("figura_06")
                .With<BoxCollider2D>(b => b.size = new Vector2(0.8f, 0.8f))
                .With<sc01_detal_mouse_class>(d => { d.num_detal = n; d.ControlObj = control; }).With<sc01_detal_rotate_class>();
        }

        // ---- score, goal, time and level ----
        GameObject timeRed = Obj("time_red", 2.125f, 4.916f, 189f).Spr("time_red");
        GameObject textMinute = Label("text_minute", 1.95f, 3.08f, 188f, text: "00", size: 40);
        GameObject textSecunde = Label("text_secunde", 2.3f, 3.08f, 188f, text: "00", size: 40);
        // The time script gets the red bar and both digit labels; the control, analysis and help
        // scripts receive this same object.
        GameObject time = Obj("time_control").With<sc01_time_class>(t =>
        {
            t.ObjCtrlMinigame = control; t.time_red = timeRed; t.text_minute = textMinute; t.text_secunde = textSecunde;
        });

        // ---- the start panel ----
        GameObject begin = Obj("begin_fon", 1.15f, 0.15f, 150f).Spr("begin_fon");
        // Labels parented to begin keep the given world positions and take the panel's layer
        // (Make.Obj copies the parent's layer when none is named).
        GameObject bText_level = Label("text_begin_uroven", 0.75f, 0.4f, 149f, begin);
        GameObject bDigit_level = Label("digit_begin_level", 1.7f, 0.4f, 149f, begin, size: 40);
        GameObject bText_goal = Label("text_begin_cel", 0.75f, -0.1f, 149f, begin);
        GameObject bDigit_goal = Label("digit_begin_goal", 1.7f, -0.1f, 149f, begin, size: 40);
        // Hidden comes after With, so sc01_begin_class is added while the panel is still active.
        begin.With<sc01_begin_class>(b => { b.digit_goal = bDigit_goal; b.digit_level = bDigit_level; b.text_goal = bText_goal; b.text_level = bText_level; }).Hidden();

        // ---- the score popups ----
        GameObject digit = EngineHost.AsPrefab(Obj("digit", 0f, 0f, 170f).Spr("digit_0").With<sc01_move_digit_class>());
        GameObject ochki = Obj("ochki_obj").With<sc01_ochki_class>(o =>
        {
            o.digit = digit; o.digit_plus = S("digit_plus"); o.digit_minus = S("digit_minus");
            // Fills the ten sprite fields digit_0…digit_9; these names carry no zero padding.
            for (int i = 0; i <= 9; i++) typeof(sc01_ochki_class).GetField("digit_" + i).SetValue(o, S("digit_" + i));
        });

        // ---- the results panel: a click on it goes on ----
        GameObject fon = Obj("complete_fon", 1.15f, 0.15f, 150f).Spr("complete_fon", box: true);
        GameObject starLevel = Obj("star_level", 1.15f, 1.55f, 148f, fon).Spr("star_level");
        GameObject starTime = Obj("star_time", 0.55f, 1.55f, 148f, fon).Spr("star_time");
        GameObject starCel = Obj("star_cel", 1.75f, 1.55f, 148f, fon).Spr("star_cel");
        GameObject textCelStar = Label("text_cel_star", 1.75f, 1.25f, 148f, fon);
        GameObject textVremyaStar = Label("text_vremya_star", 0.55f, 1.25f, 148f, fon);
        GameObject textResultaty = Label("text_resultaty", 1.15f, 1.9f, 149f, fon, size: 32);
        GameObject textCel = Label("text_cel", 0.3f, 0.9f, 149f, fon);
        GameObject digitGoal = Label("digit_goal", 2.1f, 0.9f, 149f, fon);
        GameObject textNe = Label("text_ne_ispolsovano", 1.15f, 0.6f, 149f, fon);
        GameObject textVremya = Label("text_vremya", 0.3f, 0.3f, 149f, fon);
        GameObject digitTime = Label("digit_time", 2.1f, 0.3f, 149f, fon);
        GameObject textInstr = Label("text_instrumenty", 0.3f, 0f, 149f, fon);
        GameObject digitInstr = Label("digit_instrument", 2.1f, 0f, 149f, fon);
        GameObject textNoEmpty = Label("text_no_empty", 0.3f, -0.3f, 149f, fon);
        GameObject digitNoEmpty = Label("digit_no_empty", 2.1f, -0.3f, 149f, fon);
        GameObject textOchkiUroven = Label("text_ochki_uroven", 0.3f, -0.7f, 149f, fon);
        GameObject digitOchki = Label("digit_ochki", 2.1f, -0.7f, 149f, fon);
        GameObject textOchkiTotal = Label("text_ochki_total", 0.3f, -1.0f, 149f, fon, "Всего очков");
        GameObject digitOchkiTotal = Label("digit_ochki_total", 2.1f, -1.0f, 149f, fon);
        GameObject textProiden = Label("text_uroven_proiden", 1.15f, -1.5f, 149f, fon, size: 32);
        // The star objects go both to sc01_complete_class and, below, to sc01_analiz_class, so
        // both scripts hold the same three objects.
        fon.With<sc01_complete_class>(c => { c.ObjCtrlMinigame = control; c.star_level = starLevel; c.star_time = starTime; c.star_cel = starCel; }).Hidden();
        GameObject analiz = Obj("analiz_obj").With<sc01_analiz_class>(a =>
        {
            a.ObjCtrlMinigame = control; a.ochki_obj = ochki; a.complete_fon = fon; a.time_obj = time;
            a.digit_goal = digitGoal; a.digit_time = digitTime; a.digit_instrument = digitInstr; a.digit_ochki = digitOchki;
            a.digit_ochki_total = digitOchkiTotal; a.digit_no_empty = digitNoEmpty;
            a.text_resultaty = textResultaty; a.text_cel = textCel; a.text_ne_ispolsovano = textNe; a.text_vremya = textVremya;
            a.text_instrumenty = textInstr; a.text_ochki_uroven = textOchkiUroven; a.text_ochki_total = textOchkiTotal;
            a.text_uroven_proiden = textProiden; a.text_no_empty = textNoEmpty;
            a.green_glow = S("green_glow"); a.violet_glow = S("violet_glow"); a.blue_glow = S("blue_glow");
            a.yellow_glow = S("yellow_glow"); a.red_glow = S("red_glow"); a.krest = S("krest");
            a.text_cel_star = textCelStar; a.text_vremya_star = textVremyaStar; a.star_level = starLevel; a.star_time = starTime; a.star_cel = starCel;
        });

        // ---- the help screen: three pages of rows made from the templates, with pictures ----
        GameObject help = Obj("help_fon", 1.15f, 0.15f, 140f).Spr("help_fon");
        // Local functions capture help, so every row and picture is its child and starts hidden;
        // rows are left-anchored at x −1.8.
        GameObject Row(string name) { return Obj(name, -1.8f, 0f, 139f, help).Text("", 24, 0.05f, TextAnchor.MiddleLeft).Hidden(); }
        GameObject Pict(string name, float x, float y) { return Obj(name, x, y, 139f, help).Spr("help_pict").Hidden(); }
        GameObject pageNum = Label("digit_num_page", 1.15f, -2.2f, 139f, help);
        help.With<sc01_help_class>(h =>
        {
            h.time_obj = time; h.digit_num_page = pageNum;
            // Page one uses only rows 1, 2, 4 and 6, matching the fields that sc01_help_class
            // declares.
            h.help_stroka_1 = Row("help_stroka_1"); h.help_stroka_2 = Row("help_stroka_2"); h.help_stroka_4 = Row("help_stroka_4"); h.help_stroka_6 = Row("help_stroka_6");
            h.help2_stroka_1 = Row("help2_stroka_1"); h.help2_stroka_2 = Row("help2_stroka_2"); h.help2_stroka_3 = Row("help2_stroka_3");
            h.help3_stroka_1 = Row("help3_stroka_1");
            h.help_pict_1_1 = Pict("help_pict_1_1", -1.4f, 0.9f); h.help_pict_1_2 = Pict("help_pict_1_2", -1.4f, 0.1f); h.help_pict_1_3 = Pict("help_pict_1_3", -1.4f, -0.7f);
            for (int i = 1; i <= 10; i++)
                typeof(sc01_help_class).GetField("help_pict_2_" + i).SetValue(h, Pict("help_pict_2_" + i, -1.6f + 0.7f * ((i - 1) % 5), i <= 5 ? -0.9f : -1.6f));
            h.help_pict_3_1 = Pict("help_pict_3_1", 0.2f, -0.9f); h.help_pict_3_2 = Pict("help_pict_3_2", 2.1f, -0.9f);
        });
        Obj("help_next", 4.0f, -1.9f, 138f, help).Spr("help_next_normal", box: true)
            .With<sc01_trigger_help_next_class>(t => { States(t, "help_next"); t.ObjCtrlHelp = help; });
        // Hiding the panel last deactivates its rows, pictures and next button through the
        // hierarchy.
        help.Hidden();

        // ---- the hero and the stars of a placement ----
        GameObject hero = Obj("hero", -5.6f, -2.4f, 185f).Spr("hero").With<sc01_hero_anim_class>(h =>
        {
            h.ObjCtrlMinigame = control;
            // Every public Sprite field of the hero script, whatever its name, is given the same
            // hero sprite.
            foreach (FieldInfo f in typeof(sc01_hero_anim_class).GetFields())
                if (f.FieldType == typeof(Sprite)) f.SetValue(h, S("hero"));
        });
        var star = new GameObject[11]; var glow = new GameObject[11];
        for (int i = 1; i <= 10; i++)
        {
            // Star i is at y −0.9 + 0.38·i, so it runs from −0.52 for i = 1 to 2.9 for i = 10.
            star[i] = Obj("star_" + i.ToString("D2"), -6.4f, -0.9f + 0.38f * i, 186f).Spr("star");
            // Each glow shares its star's x and y at z 187, just behind the star at 186, and
            // starts hidden.
            glow[i] = Obj("glow_" + i.ToString("D2"), -6.4f, -0.9f + 0.38f * i, 187f).Spr("glow").Hidden();
        }

        // ---- the hint sprites (shapes of the ten pieces), parked off the view ----
        var hints = new GameObject[11];
        // With orthographic size 3.84 and the 1366×768 aspect, the view spans x −6.83…6.83, so x
        // 8.31 lies outside it.
        for (int i = 1; i <= 10; i++) hints[i] = Obj("figura_help_" + i.ToString("D2"), 8.31f, -1.02f, 185f).Spr("figura_" + i.ToString("D2")).Hidden();
        GameObject podskazka = Obj("podskazka_obj").With<sc01_podskazka_class>(p =>
        {
            p.ObjCtrlMinigame = control;
            for (int i = 1; i <= 10; i++) typeof(sc01_podskazka_class).GetField("figura_help_" + i.ToString("D2")).SetValue(p, hints[i]);
        });
        GameObject init = Obj("init_obj").With<sc01_init_class>(i => i.ObjCtrlMinigame = control);

        // ---- the buttons at the left, the tools they put on the cursor, the bin below the board ----
        // The tools stand active off the view (active_object takes its collider at Start); a use puts them away.
        GameObject molotok = Obj("molotok", -8f, -0.9f, 184f).Spr("molotok", box: true).With<active_object>();
        GameObject kirpich = Obj("kirpich", -8f, -1.7f, 184f).Spr("kirpich", box: true).With<active_object>();
        // Each button's sprite is its _normal frame; States then loads the _normal, _push and
        // _glow frames into the button's fields.
        Obj("btn_menu", -4.5f, 1.5f, 185f).Spr("menu_normal", box: true).With<sc01_trigger_menu_class>(t => States(t, "menu"));
        GameObject textMenu = Label("text_menu", -3.7f, 1.5f, 185f);
        Obj("btn_help", -4.5f, 0.7f, 185f).Spr("help_normal", box: true)
            .With<sc01_trigger_help_class>(t => { States(t, "help"); t.time_obj = time; t.help_fon = help; });
        Obj("btn_podskazka", -4.5f, -0.1f, 185f).Spr("podskazka_normal", box: true)
            .With<sc01_trigger_podskazka_class>(t => { States(t, "podskazka"); t.reset_gray = S("podskazka_gray"); });
        Obj("btn_molotok", -4.5f, -0.9f, 185f).Spr("molotok_btn_normal", box: true)
            .With<sc01_trigger_molotok_class>(t => { States(t, "molotok_btn"); t.molotok = molotok; });
        Obj("btn_kirpich", -4.5f, -1.7f, 185f).Spr("kirpich_btn_normal", box: true)
            .With<sc01_trigger_kirpich_class>(t => { States(t, "kirpich_btn"); t.kirpich = kirpich; });
        GameObject digitMolotok = Label("digit_molotok", -3.9f, -0.9f, 185f, size: 32);
        GameObject digitKirpich = Label("digit_kirpich", -3.9f, -1.7f, 185f, size: 32);
        GameObject korzina = Obj("korzina", 2.6f, -2.6f, 185f).Spr("korzina_1", box: true)
            .With<sc01_trigger_korzina_class>(t => { t.ObjCtrlMinigame = control; t.analiz_obj = analiz; });

        // ---- the captions and values above the board ----
        GameObject textOchki = Label("text_ochki", -2.8f, 3.4f, 188f);
        GameObject digitOchkiLevel = Label("digit_ochki_level", -2.8f, 3.05f, 188f, size: 40);
        GameObject textTotal = Label("text_total", -1.0f, 3.4f, 188f);
        GameObject digitCel = Label("digit_cel", -1.0f, 3.05f, 188f, size: 40);
        GameObject textVremyaMain = Label("text_vremya_main", 2.1f, 3.4f, 188f);
        GameObject textLevel = Label("text_level", 4.4f, 3.4f, 188f);
        GameObject digitLevel = Label("digit_level", 4.4f, 3.05f, 188f, size: 40);

        // The control's fields are filled last, once everything else in the scene exists.
        control.With<sc01_control_class>(c =>
        {
            c.time_red = timeRed; c.digit_ochki_level = digitOchkiLevel; c.digit_cel = digitCel; c.digit_level = digitLevel;
            c.text_ochki = textOchki; c.text_total = textTotal; c.text_vremya = textVremyaMain; c.text_level = textLevel; c.text_menu = textMenu;
            c.digit_molotok = digitMolotok; c.digit_kirpich = digitKirpich; c.text_begin_uroven = bText_level; c.text_begin_cel = bText_goal;
            c.ochki_obj = ochki; c.begin_fon = begin; c.time_control_obj = time; c.analiz_obj = analiz; c.init_obj = init;
            c.hero_obj = hero; c.help_obj = help; c.fishka_temp = fishka; c.button_korzina = korzina; c.podskazka_obj = podskazka;
            c.ten = S("ten"); c.green = S("green"); c.violet = S("violet"); c.blue = S("blue"); c.yellow = S("yellow"); c.red = S("red");
            c.korichnevy = S("korichnevy");
            System.Type t = typeof(sc01_control_class);
            // The twenty tray slots go into detal_01…detal_20 in slot order, matching num_detal
            // above.
            for (int i = 1; i <= 20; i++) t.GetField("detal_" + i.ToString("D2")).SetValue(c, detal[i]);
            for (int i = 1; i <= 10; i++)
            {
                // The same zero-padded index names the sprite figura_NN, used here and for the
                // hint sprites.
                t.GetField("figura_" + i.ToString("D2")).SetValue(c, S("figura_" + i.ToString("D2")));
                t.GetField("star_" + i.ToString("D2")).SetValue(c, star[i]);
                t.GetField("glow_" + i.ToString("D2")).SetValue(c, glow[i]);
            }
            // The kirpich and korzina fields use unpadded numbers, kirpich_1…kirpich_4 and
            // korzina_1…korzina_6, unlike the D2 names above.
            for (int i = 1; i <= 4; i++) t.GetField("kirpich_" + i).SetValue(c, S("kirpich_" + i));
            for (int i = 1; i <= 6; i++) t.GetField("korzina_" + i).SetValue(c, S("korzina_" + i));
        });
    }
}
