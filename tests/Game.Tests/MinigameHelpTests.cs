/*
 * Checks the double scene's minigame help window and the sliding minigame table by running engine
 * frames in process and reading what is shown. Each test first enters the double scene. The help
 * test then opens the window through the help-press handler, reads its text rows and closes it
 * with an outside click.
 */
using System.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // The minigame help window opened by the double scene's help hint and closed by a click
    // outside it; the minigame table slid out and back in by ManagerGlobaLFunc.
    public class MinigameHelpTests
    {
        [Fact]
        public void DoubleHelpShowsTextRowsAndClosesOnClickOutside()
        {
            DialogTests.EnterDouble();
            Assert.True(ManagerGlobaLFunc.HelpPressingHandler());   // bg_double_class.HelpHintPressing
            InProcess.RunUntil(() => ManagerMinigame.F_mg_help_opened, 2);
            // Help rows are the Look lines named text_str_ and containing _mg_help_bg; more than
            // one row means the text was wrapped, and the first row must hold the opening
            // sentence.
            var rows = EngineHost.Look().Where(l => l.StartsWith("text_str_") && l.Contains("_mg_help_bg")).ToList();
            Assert.True(rows.Count > 1);
            Assert.Contains("Угадайте цвет следующей карты", rows[0]);
            Assert.True(InProcess.Shows("mg_help_bg [sprite sc02mg1]"));

            EngineHost.MoveMouse(20, 20); EngineHost.Frame(); EngineHost.Click(0);   // outside the picture
            EngineHost.RunSeconds(0.5f);
            Assert.False(ManagerMinigame.F_mg_help_opened);
            Assert.False(InProcess.Shows("mg_help_bg"));
            Assert.False(InProcess.Shows("Угадайте цвет"));
        }

        [Fact]
        public void MinigameTableSlidesOutAndIn()
        {
            DialogTests.EnterDouble();
            ManagerGlobaLFunc g = ManagerGlobaLFunc.Instance;
            GameObject table = GameObject.Find("minigame_bg_table"), skip = GameObject.Find("SkipEmptyFillMinigameTable");
            // The target is InitialCoordV3, not the current position, so the final check proves
            // the table returns to its initial coordinates.
            Vector3 shown = table.GetComponent<MinigameBgClass>().InitialCoordV3, skipShown = skip.transform.position;

            g.SwimMinigameTableInOutVisibleZone(false);
            EngineHost.RunSeconds(1);
            Assert.False(g.IsMinigameTableInVisibleZone());
            // Fully out means its y is below minus the interface camera's orthographic size.
            Assert.True(table.transform.position.y < -ManagerGlobaLFunc.PInterfaceCamera.orthographicSize);

            g.SwimMinigameTableInOutVisibleZone(true);
            EngineHost.RunFrames(10);
            // Ten frames after the call the table is still below its target, so it moves in
            // gradually rather than jumping.
            Assert.True(table.transform.position.y < shown.y);   // on its way
            EngineHost.RunSeconds(1);
            Assert.True(g.IsMinigameTableInVisibleZone());
            Assert.Equal(shown, table.transform.position);
            Assert.True(Vector3.Distance(skipShown, skip.transform.position) < 1e-4f);   // the skip button came along
            // After the slide the skip button has no parent.
            Assert.Null(skip.transform.parent);
            Assert.Empty(EngineHost.Exceptions);
        }
    }
}
