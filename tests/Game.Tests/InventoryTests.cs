using System.Linq;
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

    // Items put into the inventory from a small scene of its own (three objects carrying
    // add_inventory_class, named after their inventory XML tags), taken from the start as a player does.
    public class InventoryTests
    {
        // From the start to a small scene of the test's own: its camera, its scene script and the objects build makes.
        internal static void BootToScene(string name, System.Action build)
        {
            InProcess.Boot("Anna");
            EngineHost.RegisterScene(name, () =>
            {
                Make.Obj("Main Camera", 0f, 0f, -10f, tag: "MainCamera").Cam(0f);
                Make.Obj("scene_bg").With<TestSceneClass>();
                build();
            });
            ManagerGlobaLFunc.Instance.ExitCurrentSceneAndLoadNext(name, false, true);
            InProcess.RunUntil(() => EngineHost.SceneName == name, 5);
            EngineHost.RunSeconds(2);
        }

        static void Item(string name, float x) { Make.Obj(name, x, 1f, 10f).Sprite("Images/Interface/Inventory/open_plus_anim", box: true).With<add_inventory_class>(); }

        static void ClickObj(GameObject go) { EngineHost.MoveMouseTo(go); EngineHost.Frame(); EngineHost.Click(0); EngineHost.RunFrames(10); }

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
            BootToScene("inv_test", () => { Item("part_shkatulka_inv", -2f); Item("part_shkatulka_inv", 0f); Item("fish_sphera_inv", 2f); });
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
