/*
 * Plays the start as a player does (types a name, confirms it, opens the btn_moreless_mm menu),
 * then checks that btn_exit_mm swaps its resting image for the hover image when the pointer
 * reaches it and for the pressed image on mouse-down. Shown gives the texture name behind the
 * button's current sprite, so each image check compares a name. The test also fails on any engine
 * exception raised along the way.
 */
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // A first-commit button dressed by buttonfont_chang_img_behav from the menu atlas.
    public class ButtonTests
    {
        static string Shown(GameObject go) { return go.GetComponent<SpriteRenderer>().sprite.texture.name; }

        [Fact]
        public void ExitButtonShowsHoverAndPressedImagesAndRunsItsMouseDown()
        {
            InProcess.Boot();
            EngineHost.TypeText("Anna"); EngineHost.RunFrames(5);
            InProcess.Click("btn_ok_enter_player_name");
            EngineHost.RunSeconds(2);
            InProcess.Click("btn_moreless_mm");
            EngineHost.RunSeconds(3);
            GameObject exit = GameObject.Find("btn_exit_mm");   // btn_exit_control
            Assert.Equal("mm_empty_btn", Shown(exit));
            Assert.True(InProcess.Shows("btn_exit_mm_title [text \"Выход\"]"));

            EngineHost.MoveMouseTo(exit); EngineHost.Frame();
            Assert.Equal("mm_empty_btn_h", Shown(exit));
            EngineHost.Press(0); EngineHost.Frame();
            Assert.Equal("mm_empty_btn_d", Shown(exit));
            // The quit is checked only after one more frame following the press frame.
            EngineHost.Frame();
            Assert.True(EngineHost.IsQuit);                   // its mOnMouseDown ends with Application.Quit
            Assert.Empty(EngineHost.Exceptions);
        }
    }
}
