/*
 * Builds a small hidden-object scene through InventoryTests.BootToScene and checks it in the
 * test's own process. The build callback makes the hog object, two word labels tagged Tag_hog on
 * the Interface layer and two clickable scene objects. The tests then read the words' components,
 * TextMesh colors and positions after running the engine for set times. One test clicks an object
 * and checks that only its own word changes; the other slides the list panel out and back through
 * ManagerGlobaLFunc and checks that the recorded positions come back.
 */
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // A small hidden-object scene of its own: a classic list of two words on the table, each with
    // its object in the scene ("key_1" belongs to the word "key"), taken from the start as a player does.
    public class HogTests
    {
        static void BootToScene()
        {
            InventoryTests.BootToScene("hog_test", () =>
            {
                Make.Obj("hog").With<HogImplementationClass>();
                Word("key", "ключ", -2f);
                Word("cup", "чашка", 2f);
                Make.Obj("key_1", -3f, 1f, 10f).Sprite("Images/Interface/Inventory/open_plus_anim").With<standart_click_item>();
                Make.Obj("cup_1", 3f, 1f, 10f).Sprite("Images/Interface/Inventory/open_plus_anim").With<standart_click_item>();
            });
        }

        /// <summary>
        /// Each word starts with empty text of size 28 at y -3.35; its caption comes from
        /// text_show, which the look in the first test then finds on the label.
        /// </summary>
        static void Word(string name, string text, float x)
        {
            Make.Obj(name, x, -3.35f, 20f, layer: "Interface", tag: "Tag_hog").Text("", 28)
                .With<standart_hog_item>().With<hog_text_ontable_class>(h => h.text_show = text);
        }

        [Fact]
        public void FoundObjectCountsAndCrossesOutItsWordOnly()
        {
            BootToScene();
            GameObject key = GameObject.Find("key"), cup = GameObject.Find("cup"), item = GameObject.Find("key_1");
            Assert.True(InProcess.Shows("key [text \"ключ\"]") && InProcess.Shows("cup [text \"чашка\"]"));
            // Taken before any click, so the later comparison shows that finding the key left the
            // cup's label color unchanged.
            Color cupColor = cup.GetComponent<TextMesh>().color;

            InProcess.Click("key_1");
            EngineHost.RunSeconds(2);
            hog_text_ontable_class k = key.GetComponent<hog_text_ontable_class>(), c = cup.GetComponent<hog_text_ontable_class>();
            Assert.False(item.activeSelf);
            Assert.Equal(1, k.countCurrent);
            Assert.Equal(k.endColor, key.GetComponent<TextMesh>().color);
            GameObject cross = GameObject.Find("CrossTextClassicHog(Clone)");
            Assert.NotNull(cross);
            // The cross clone must sit on the key word's x, compared to three decimal places.
            Assert.Equal(key.transform.position.x, cross.transform.position.x, 3);
            Assert.Equal(0, c.countCurrent);
            Assert.Equal(cupColor, cup.GetComponent<TextMesh>().color);
            Assert.True(GameObject.Find("cup_1").activeSelf);
            Assert.Empty(EngineHost.Exceptions);
        }

        [Fact]
        public void ListPanelSlidesOutAndInWithItsWords()
        {
            BootToScene();
            ManagerGlobaLFunc g = ManagerGlobaLFunc.Instance;
            GameObject table = GameObject.Find("hog_bg_table"), key = GameObject.Find("key");
            Vector3 shown = table.transform.position, keyShown = key.transform.position;

            g.SwimHogTableInOutVisibleZone(false);
            EngineHost.RunSeconds(1);
            Assert.False(g.IsHogTableInVisibleZone());
            // The word moves down with the panel by more than half a unit, so the words travel
            // with the table.
            Assert.True(key.transform.position.y < keyShown.y - 0.5f);

            g.SwimHogTableInOutVisibleZone(true);
            EngineHost.RunSeconds(1);
            Assert.True(g.IsHogTableInVisibleZone());
            Assert.True(Vector3.Distance(shown, table.transform.position) < 1e-4f);
            Assert.True(Vector3.Distance(keyShown, key.transform.position) < 1e-4f);
            Assert.Null(key.transform.parent);
            Assert.Empty(EngineHost.Exceptions);
        }
    }
}
