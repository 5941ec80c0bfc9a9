// Part of scene persist (called from Scene_persist.Build): the panels at the bottom of the interface view that
// the scenes slide in and out (the inventory, the hidden-object list's table, the minigame table with its skip
// button), the inventory's particle templates and the cross line of a found word, and the detail plan of an
// inventory item with a plus with its four opening animations. The panels hang on the interface camera, which
// keeps them through every scene; each stands where it is shown. Inventory slots: x −3.5..3.5, y −3.35.
using UnityEngine;
using static Make;

static class Persist_panels
{
    const string I = "Interface", P = "Images/Interface/";

    public static void Build()
    {
        GameObject cam = GameObject.Find("InterfaceCamera");

        Obj("ParticleClickOnInvObj", 0f, 0f, 3f, layer: I).With<ParticleSystem>();
        Obj("ParticleStopOnInvObj", 0f, 0f, 3f, layer: I).With<ParticleSystem>();
        Obj("CrossTextClassicHog", 0f, 0f, 3f, layer: I).Sprite(P + "Hog/cross_text_hog");

        Obj("inventory_bg_center", 0f, -3.35f, 21f, cam, I, "Tag_inventory").Sprite(P + "Inventory/inventory_bg_center", box: true).With<InventoryBgClass>();
        Obj("hog_bg_table", 0f, -3.35f, 22f, cam, I, "Tag_hog").Sprite(P + "Hog/hog_bg_table").With<HogBgClass>();
        Obj("minigame_bg_table", 0f, -3.35f, 22f, cam, I).Sprite(P + "Minigame/minigame_bg_table").With<MinigameBgClass>();
        // The skip button at the table's right end: the empty ring and the two halves that fill it.
        foreach (string s in new[] { "SkipEmptyFillMinigameTable", "SkipEmptyFillMinigameTable2", "SkipFullFillMinigameTable", "SkipFullFillMinigameTable2" })
            Obj(s, 4.35f, -3.3f, s.Contains("Empty") ? 21f : 20.5f, layer: I)
                .Sprite(P + (s.Contains("Empty") ? "Minigame/skip_empty_fill" : "Minigame/skip_full_fill"), box: s == "SkipEmptyFillMinigameTable")
                .With<rotate_mg_skip_class>();

        // The plan shows the children UserDefinedClass.GetObjsForOpenDetailPlanInv names for the item.
        GameObject plan = Obj("Bg_DetailPlus_plan", 0f, 0.4f, 9f, layer: I).Sprite(P + "Inventory/bg_detail_plus_plan");
        Obj("invmp1_skorpion_fon", 0f, 0.4f, 8.9f, plan).Sprite(P + "Inventory/invmp1_skorpion_fon");
        Obj("invmp1_skorpion3", 0.5f, 0.5f, 8.8f, plan).Sprite(P + "Inventory/invmp1_skorpion3");
        foreach (var a in new[] { new { n = "Bottom", x = 0f, y = -1.85f }, new { n = "Up", x = 0f, y = 2.65f }, new { n = "Left", x = -3.5f, y = 0.4f }, new { n = "Right", x = 3.5f, y = 0.4f } })
            Obj("AnimObjOpenDetailPlan" + a.n, a.x, a.y, 8.5f, layer: I).Sprite(P + "Inventory/open_plus_anim")
                .Anim("Animations/Persist/Inventory/open_plus_anim").With<open_plus_anim_class>();
    }
}
