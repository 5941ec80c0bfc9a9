using System.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // ManagerPackOperation's queues, driven by the minigame's own calls (sc01_*) and run by
    // interface_camera each frame.
    public class PackTests
    {
        static float A(GameObject g) { return g.GetComponent<SpriteRenderer>().color.a; }

        // Level 1 of the minigame for a player who has seen its help (so the timer starts at once).
        internal static sc01_control_class EnterMinigame()
        {
            InProcess.Boot("Anna");
            ManagerGlobaLFunc.PStrCurThrowScenes.pokazali_help = 1;
            ManagerGlobaLFunc.Instance.ExitCurrentSceneAndLoadNext("scene01", false, true);
            InProcess.RunUntil(() => EngineHost.SceneName == "scene01", 10);
            return GameObject.Find("ObjCtrlMinigame").GetComponent<sc01_control_class>();
        }

        [Fact]
        public void FadeReachesItsAlphaInItsTimeAndHidesTheBoardAtTheLevelEnd()
        {
            sc01_control_class c = EnterMinigame();
            // sc01_start_level shows the start panel from alpha 0 to 1 over 0.3 s
            InProcess.RunUntil(() => c.begin_fon.activeSelf, 5);
            Assert.True(A(c.begin_fon) < 0.2f);
            EngineHost.RunSeconds(0.15f);
            Assert.InRange(A(c.begin_fon), 0.3f, 0.7f);
            EngineHost.RunSeconds(0.17f);
            Assert.Equal(1f, A(c.begin_fon));

            // the board is shown; the level ends (sc01_analiz_class's last step) and a click on the
            // results closes them: sc01_complete_class fades every cell to 0 in 0.3 s and hides it
            sc01_time_class t = GameObject.Find("time_control").GetComponent<sc01_time_class>();
            InProcess.RunUntil(() => t.f_timer_go == 1, 10);
            GameObject[] shown = c.mas_fishka_clone.Where(f => f.activeSelf).ToArray();
            Assert.NotEmpty(shown);
            GameObject.Find("analiz_obj").SendMessage("sc01_complete_level");
            EngineHost.RunSeconds(2);
            InProcess.Click("complete_fon");          // the fade starts 0.6 s after the click
            EngineHost.RunSeconds(0.6f);
            Assert.True(shown.All(f => f.activeSelf));
            EngineHost.RunSeconds(0.3f);
            Assert.True(c.mas_fishka_clone.All(f => !f.activeSelf && A(f) == 0f));
            Assert.Empty(EngineHost.Exceptions);
        }

        [Fact]
        public void PulseRunsUntilRemoved()
        {
            EnterMinigame();
            sc01_time_class t = GameObject.Find("time_control").GetComponent<sc01_time_class>();
            GameObject red = GameObject.Find("time_red");
            // sc01_time_class pulses the time marker (1 → 0 → 1 in 2 s) while the level's time runs
            float[] a = Enumerable.Range(0, 8).Select(i => { EngineHost.RunSeconds(0.5f); return A(red); }).ToArray();
            Assert.True(a.Max() - a.Min() > 0.8f);
            // at 00:00 it takes the pulse out and sets alpha 1, which then stays
            InProcess.RunUntil(() => t.f_timer_go == 1, 10);
            InProcess.RunUntil(() => t.f_timer_go == 0, 300);
            for (int i = 0; i < 5; i++) { EngineHost.RunSeconds(0.3f); Assert.Equal(1f, A(red)); }
        }

        [Fact]
        public void QueuesAreEmptiedOnASceneChange()
        {
            sc01_control_class c = EnterMinigame();
            InProcess.RunUntil(() => c.begin_fon.activeSelf, 5);   // a fade and the pulse queued
            Assert.True(ManagerPackOperation.F_pack_alpha_active && ManagerPackOperation.F_pack_pulse_active);
            // the leaving step (after the closing effects) empties them while the objects still live
            ManagerGlobaLFunc.Instance.ExitCurrentSceneAndLoadNext("main_menu", true);
            Assert.False(ManagerPackOperation.F_pack_alpha_active || ManagerPackOperation.F_pack_pulse_active || ManagerPackOperation.F_pack_scale_active);
            float begin = A(c.begin_fon);
            ManagerPackOperation.DisappearAppearPackObjects();
            Assert.Equal(begin, A(c.begin_fon));
            EngineHost.Frame();
            Assert.Equal("main_menu", EngineHost.SceneName);
        }
    }
}
