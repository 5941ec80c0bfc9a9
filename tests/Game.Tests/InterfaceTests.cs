/*
 * Runs the host process through a fixed start (a new player Anna, normal difficulty, play, then a
 * wait for scene01), followed by each test's commands and a final quit. Play splits the printed
 * output on the host's reply to M, so p[0] holds what came before the first marker, p[1] what came
 * between the first and second, and so on. Each assertion reads only its own part, which keeps one
 * look's output apart from the next.
 */
using System.Linq;
using Xunit;

namespace Game.Tests
{
    // The interface panel's buttons, each job run as a player does: a new player, play, and in
    // scene01 (once its board is ready) the map, diary or menu button. M marks a place in the output, so
    // that what one look printed can be told from the next.
    public class InterfaceTests
    {
        const string M = "click ----";

        static string[] Play(params string[] then)
        {
            string o = new HostRun().Run(new[] { "wait 8", "type Anna", "click btn_ok_enter_player_name", "wait 1",
                "click btn_normal_mode_mm_diffclt", "wait 1", "click btn_play_mm", "wait 16" }.Concat(then).Concat(new[] { "quit" }).ToArray());
            // Any exception printed anywhere in the run fails every test that uses Play.
            Assert.DoesNotContain("Exception", o);
            return o.Split("no active object ----");
        }

        [Fact]
        public void Map_OpensFromButton_IconGoesToItsScene_CloseReturns()
        {
            string[] p = Play(new[] { "click Btn_map_inv", "wait 2", "look", M }
                .Concat(Enumerable.Repeat("key DownArrow", 16))
                .Concat(new[] { "click icon_scene11", "wait 2", M, "wait 14", "click Btn_map_inv", "wait 2", "click map_close", "wait 2" }).ToArray());
            Assert.Contains("scene: scene01", p[0]);
            Assert.Contains("scene: map", p[0]);
            Assert.Contains("look: i_am_here [sprite i_am_here]", p[0]);
            foreach (string s in new[] { "01", "11", "12", "13", "14", "15" }) Assert.Contains("look: icon_scene" + s + " ", p[0]);
            Assert.DoesNotContain("icon_scene02", p[0]);
            Assert.Contains("scene: scene11", p[1]);
            // The map must appear before the last scene01 in the final part, so closing the map
            // returns to scene01.
            Assert.True(p[2].IndexOf("scene: map") >= 0 && p[2].IndexOf("scene: map") < p[2].LastIndexOf("scene: scene01"));
        }

        [Fact]
        public void Diary_OpensFromButton_ArrowsTurnPages_ClickOutsideCloses()
        {
            // The final click at 0, 3.7 falls outside the diary and closes it.
            string[] p = Play("click Btn_diary_inv", "wait 2", "look", M, "click ArrowRightDiary", "wait 5", "look", M,
                "click ArrowLeftDiary", "wait 5", "look", M, "clickat 0 3.7", "wait 2", "look");
            Assert.Contains("look: NumDiaryPage1L [text \"1\"]", p[0]);
            Assert.Contains("look: RowTextDiary_1_1 [text \"Сегодня я начала строить\"]", p[0]);
            Assert.Contains("look: NumDiaryPage2L [text \"3\"]", p[1]);
            Assert.Contains("look: RowTextDiary_2_1 [text \"Город растёт. Соседи\"]", p[1]);
            // After the right arrow, no row of the first pages is printed at all.
            Assert.DoesNotContain("RowTextDiary_1_", p[1]);
            Assert.Contains("look: RowTextDiary_1_1 [text \"Сегодня я начала строить\"]", p[2]);
            Assert.DoesNotContain("BgDiary1", p[3]);
        }

        [Fact]
        public void Menu_OpensOptionsInGameScene_ClickOutsideCloses_PanelUnlocked()
        {
            string[] p = Play("click Btn_menu_inv", "wait 2", "look", M, "clickat -5 2.5", "wait 2", "look", M,
                "click Btn_diary_inv", "wait 2", "look");
            Assert.Contains("look: BgOptionsMenu [sprite bg_options_menu]", p[0]);
            Assert.Contains("look: sound_mute_mm_opt [sprite sound_mute_mm_opt]", p[0]);
            // Reading from the first look skips whatever the click printed before it, so only the
            // scene after the click is checked.
            Assert.DoesNotContain("BgOptionsMenu", p[1].Substring(p[1].IndexOf("look: ")));
            Assert.DoesNotContain("sound_mute_mm_opt", p[1].Substring(p[1].IndexOf("look: ")));
            // The diary opening after the menu has closed shows that the panel's buttons answer
            // again.
            Assert.Contains("look: BgDiary1 [sprite bg_diary1]", p[2]);
        }
    }
}
