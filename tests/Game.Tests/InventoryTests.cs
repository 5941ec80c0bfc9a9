using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // A scene's own script (what a scene file's class does): it takes the scene's handlers.
    public class TestSceneClass : sceneTemplateClass
    {
        void Awake() { ManagerGlobaLFunc.RegisterSceneOnLoad(this); }
        public override bool HelpHintPressing() { return false; }
    }

    // Issue 11: items put into the inventory from a small scene of its own (three objects carrying
    // add_inventory_class, named after their inventory XML tags), taken from the start as a player does.
    public class InventoryTests
    {
        static void BootToScene([CallerFilePath] string src = "")
        {
            EngineHost.SetDataRoot(Path.GetFullPath(Path.Combine(Path.GetDirectoryName(src), "..", "..")));
            // The plan's objects are found once per run (InventoryGlobFuncClass.InitDetailPlanObj); a new run in this
            // process starts without them, as a new program would.
            InventoryGlobFuncClass.PBg_DetailPlus_plan = InventoryGlobFuncClass.AnimObjOpenDetailPlanBottom = InventoryGlobFuncClass.AnimObjOpenDetailPlanUp
                = InventoryGlobFuncClass.AnimObjOpenDetailPlanLeft = InventoryGlobFuncClass.AnimObjOpenDetailPlanRight = null;
            InProcess.Boot("Anna");
            EngineHost.RegisterScene("inv_test", () =>
            {
                Make.Obj("Main Camera", 0f, 0f, -10f, tag: "MainCamera").Cam(0f);
                Make.Obj("scene_bg").With<TestSceneClass>();
                Make.Obj("part_shkatulka_inv", -2f, 1f, 10f).Sprite("Images/Interface/Inventory/open_plus_anim", box: true).With<add_inventory_class>();
                Make.Obj("part_shkatulka_inv", 0f, 1f, 10f).Sprite("Images/Interface/Inventory/open_plus_anim", box: true).With<add_inventory_class>();
                Make.Obj("fish_sphera_inv", 2f, 1f, 10f).Sprite("Images/Interface/Inventory/open_plus_anim", box: true).With<add_inventory_class>();
            });
            ManagerGlobaLFunc.Instance.ExitCurrentSceneAndLoadNext("inv_test", false, true);
            InProcess.RunUntil(() => EngineHost.SceneName == "inv_test", 5);
            EngineHost.RunSeconds(2);
        }

        static void ClickObj(GameObject go, int button = 0) { EngineHost.MoveMouseTo(go); EngineHost.Frame(); EngineHost.Click(button); EngineHost.RunFrames(10); }

        // A click on the object attaches it to the cursor; a click on the inventory sends it to its slot.
        static void TakeIn(GameObject item)
        {
            ClickObj(item);
            Assert.Equal(item, ManagerCursor.AttachedObjToCursor);
            ClickObj(GameObject.Find("inventory_bg_center"));
            InProcess.RunUntil(() => !InventoryGlobFuncClass.isAnyObjectFlying(), 3);
            EngineHost.RunSeconds(0.5f);
        }

        static string Text(string name) { return GameObject.Find(name).GetComponent<TextMesh>().text; }

        [Fact]
        public void ItemsLandStackAttachReturnAndOpenTheirPlan()
        {
            BootToScene();
            GameObject[] parts = Object.FindObjectsOfType(typeof(add_inventory_class)).Select(c => ((Component)c).gameObject).Where(g => g.name == "part_shkatulka_inv").ToArray();
            Vector3 slot1 = GameObject.Find("TargetFlyInv1").transform.position, slot2 = GameObject.Find("TargetFlyInv2").transform.position;

            // The first part lands in the first slot with its count of the three expected.
            TakeIn(parts[0]);
            Assert.Equal(new Vector2(slot1.x, slot1.y), (Vector2)parts[0].transform.position);
            Assert.Equal("1/3", Text("part_shkatulka_inv_text_subjId"));
            // The second (same id) flies to the same slot and stacks on it.
            TakeIn(parts[1]);
            Assert.Single(InventoryGlobFuncClass.ListInventoryObj);
            Assert.Equal("2/3", Text("part_shkatulka_inv_text_subjId"));
            Assert.True(parts[1] == null);
            EngineHost.MoveMouseTo(parts[0]); EngineHost.RunFrames(2);   // its description, now for several
            Assert.True(InProcess.Shows("part_shkatulka_inv_description [text \"Части шкатулки\"]"));

            // A click attaches the item to the cursor; a right click sends it back to its slot.
            ClickObj(parts[0]);
            Assert.Equal(parts[0], ManagerCursor.AttachedObjToCursor);
            EngineHost.MoveMouse(400, 500); EngineHost.RunFrames(2);
            Assert.True(parts[0].transform.position.y > 0f);
            EngineHost.Click(1); EngineHost.RunSeconds(0.5f);
            Assert.Null(ManagerCursor.AttachedObjToCursor);
            Assert.Equal(new Vector2(slot1.x, slot1.y), (Vector2)parts[0].transform.position);

            // The sphere (plus="true") goes to the second slot; a click on it opens its detail plan,
            // a click outside the plan and the inventory closes it.
            GameObject sphere = GameObject.Find("fish_sphera_inv");
            TakeIn(sphere);
            Assert.Equal(new Vector2(slot2.x, slot2.y), (Vector2)sphere.transform.position);
            ClickObj(sphere);
            InProcess.RunUntil(() => InventoryGlobFuncClass.F_DetailPlanOpened, 2);
            Assert.True(InProcess.Shows("Bg_DetailPlus_plan") && InProcess.Shows("invmp1_skorpion3"));
            EngineHost.MoveMouse(60, 700); EngineHost.Frame(); EngineHost.Click(0); EngineHost.RunFrames(5);
            Assert.False(InventoryGlobFuncClass.F_DetailPlanOpened);
            Assert.False(InProcess.Shows("Bg_DetailPlus_plan") || InProcess.Shows("invmp1_skorpion3"));
            Assert.Empty(EngineHost.Exceptions);
        }
    }
}
