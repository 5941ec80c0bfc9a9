using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // Play with the house-reveal scenes, arcade, the level menu and the way back from scene01, from
    // the start as a player does. Progress made earlier (the level, the houses) is an edit of the save a first
    // run wrote. The level menu's test plays a whole level, so it runs in process and looks at the board.
    public class PlayTests
    {
        const string M = "click ----";

        static string[] Parts(string o) { return o.Split("no active object ----"); }

        static string[] Anna(params string[] then)
        {
            return new[] { "wait 8", "type Anna", "click btn_ok_enter_player_name", "wait 1", "click btn_normal_mode_mm_diffclt", "wait 1" }
                .Concat(then).ToArray();
        }

        // A first run makes Anna and quits; then each pattern of the save is replaced by the text after it.
        static HostRun Saved(params string[] edits)
        {
            var h = new HostRun();
            h.Run(Anna("quit"));
            string f = Directory.GetFiles(h.SaveRoot, "*gamesave.sav", SearchOption.AllDirectories)[0], s = File.ReadAllText(f);
            for (int i = 0; i < edits.Length; i += 2) s = new Regex(edits[i]).Replace(s, edits[i + 1], 1);
            File.WriteAllText(f, s);
            return h;
        }

        [Fact]
        public void Play_RevealsTheHouseDueAtTheSavedLevel_SavesIt_ThenScene01AtThatLevel()
        {
            var h = Saved("<level>1</level>", "<level>6</level>");
            string[] p = Parts(h.Run("wait 8", "click btn_play_mm", "wait 3.5", "look", M, "wait 4", "look", "quit"));
            Assert.Contains("scene: scene11", p[0]);
            Assert.Contains("look: dom_1 [sprite dom_1]", p[0]);
            Assert.DoesNotContain("look: dom_2", p[0]);
            Assert.Contains("scene: scene01", p[1]);
            Assert.Contains("look: digit_level [text \"6\"]", p[1]);
            Assert.Matches(@"scene11</structName>\s*<dom1>true</dom1>\s*<dom2>false</dom2>", h.SaveFile);
        }

        // The last house of all (scene14, level 101): the congratulation, the level back to 1, the main menu.
        [Fact]
        public void Play_LastHouse_Excellent_LevelBackTo1_MainMenu()
        {
            var h = Saved("<level>1</level>", "<level>101</level>", @"(scene14</structName>\s*)<dom1>false</dom1>\s*<dom2>false</dom2>\s*<dom3>false</dom3>\s*<dom4>false",
                "$1<dom1>true</dom1><dom2>true</dom2><dom3>true</dom3><dom4>true");
            string[] p = Parts(h.Run("wait 8", "click btn_play_mm", "wait 4.5", "look", M, "wait 6", "quit"));
            Assert.Contains("look: dom_5 [sprite dom_5]", p[0]);
            Assert.Contains("look: Text3dEndOfMg [text \"<b><i>Превосходно!</i></b>\"]", p[0]);
            Assert.Contains("scene: main_menu", p[1]);
            Assert.Contains("<level>1</level>", h.SaveFile);
            Assert.Matches(@"scene14</structName>\s*<dom1>true</dom1>\s*<dom2>true</dom2>\s*<dom3>true</dom3>\s*<dom4>true</dom4>\s*<dom5>true", h.SaveFile);
        }

        [Fact]
        public void Arcade_RandomBoardAndTheArcadeTimer()
        {
            var h = new HostRun();
            string o = h.Run(Anna("click btn_moreless_mm", "wait 3", "click btn_dfclt_mm", "wait 9",
                "click help_next", "click help_next", "click help_next", "wait 2", "look", "quit"));
            Assert.Contains("scene: scene01", o);
            Assert.Contains("look: text_total [text \"Рекорд\"]", o);
            Assert.Contains("look: text_minute [text \"03\"]", o);
            Assert.InRange(Regex.Matches(o, @"fishka_temp\(Clone\) \[sprite kirpich_\d\]").Count, 1, 195);
            Assert.Contains("<regim_arkada>1</regim_arkada>", h.SaveFile);
        }

        [Fact]
        public void MenuButtonOfScene01_BackToMainMenu()
        {
            string o = new HostRun().Run(Anna("click btn_play_mm", "wait 14", "click btn_menu", "wait 3", "look", "quit"));
            Assert.True(o.IndexOf("scene: scene11") < o.IndexOf("scene: scene01") && o.IndexOf("scene: scene01") < o.LastIndexOf("scene: main_menu"));
            Assert.Contains("look: HelloText [text \"Здравствуй, Anna\"]", o);
        }

        // Level 1 from the level menu played to its end; back in the level menu its button shows the stars the
        // level saved; the menu button goes to the main menu.
        [Fact]
        public void LevelMenu_LevelPlayedFromIt_ReturnsWithItsStars_MenuButtonToMainMenu()
        {
            Boot();
            InProcess.Click("btn_moreless_mm");
            EngineHost.RunSeconds(3);
            InProcess.Click("btn_achievement_mm");
            InProcess.RunUntil(() => EngineHost.SceneName == "level_menu", 5);
            EngineHost.RunSeconds(2);
            Assert.Single(EngineHost.Look(), l => l.StartsWith("button_temp(Clone)"));
            Assert.DoesNotContain(EngineHost.Look(), l => l.StartsWith("star_"));
            ClickAt(-4.51f, 3.31f);
            InProcess.RunUntil(() => EngineHost.SceneName == "scene01", 5);
            EngineHost.RunSeconds(9);
            for (int i = 0; i < 3; i++) InProcess.Click("help_next");
            Assert.True(InProcess.Shows("digit_level [text \"1\"]"));
            PlayToTheEnd();
            InProcess.RunUntil(() => !ControlMouseEvents.isFullLocking(), 30);
            InProcess.Click("complete_fon");
            InProcess.RunUntil(() => EngineHost.SceneName == "level_menu", 5);
            EngineHost.RunSeconds(2);
            int stars = EngineHost.Look().Count(l => l.StartsWith("star_"));
            string save = File.ReadAllText(Directory.GetFiles(InProcess.SaveRoot, "*gamesave.sav", SearchOption.AllDirectories)[0]);
            Assert.Equal(new[] { 0, 0, 0, 1, 0, 0, 0, 2, 0, 0, 0, 2, 0, 0, 0, 3 }[int.Parse(Regex.Match(save, @"<AchievStates>\s*<int>(\d+)").Groups[1].Value)], stars);
            InProcess.Click("lvmenu_menu");
            InProcess.RunUntil(() => EngineHost.SceneName == "main_menu", 5);
        }

        // A group of five whose first cell is the last that a colour's scan reaches (191-195) is scored once:
        // one scoring chain, so the level's end adds the level score to the total once.
        [Fact]
        public void LevelEnd_GroupAtTheLastCells_CountedOnce()
        {
            sc01_control_class c = PackTests.EnterMinigame();
            InProcess.RunUntil(() => GameObject.Find("time_control").GetComponent<sc01_time_class>().f_timer_go == 1, 10);
            for (int i = 0; i < 196; i++) c.Buf_Index[i] = i >= 191 ? 1 : 10;
            int total = c.ochki_total;
            GameObject.Find("analiz_obj").SendMessage("sc01_podschet_ochkov");
            EngineHost.RunSeconds(8);
            Assert.True(c.ochki_level > 0);
            Assert.Equal(total + c.ochki_level, c.ochki_total);
        }

        // The help of a first level whose text holds a word wider than a row: the word takes a row of its own.
        [Fact]
        public async System.Threading.Tasks.Task HelpWithAWordWiderThanARow_Opens()
        {
            InProcess.Boot("Anna");
            string word = new string('ж', 120);
            xml_processing.ReadTagFromXmlFile(En_typeXml.minigame_help, "help_stroka1");
            xml_processing.GetXmlTagAttributes().GetNamedItem("text").Value = "Заполните " + word + " поле.";
            var run = System.Threading.Tasks.Task.Run(() =>
            {
                ManagerGlobaLFunc.Instance.ExitCurrentSceneAndLoadNext("scene01", false, true);
                InProcess.RunUntil(() => InProcess.Shows("[text \"" + word + "\"]"), 20);
            });
            Assert.True(await System.Threading.Tasks.Task.WhenAny(run, System.Threading.Tasks.Task.Delay(40000)) == run, "the help's rows are never done");
            await run;
            Assert.True(InProcess.Shows("[text \"Заполните\"]"));
        }

        static void Boot() { InProcess.BootNewPlayer(); }

        static void ClickAt(float x, float y)
        {
            EngineHost.MoveMouseToWorld(new Vector3(x, y, 0f));
            EngineHost.Frame();
            EngineHost.Click(0);
            EngineHost.RunFrames(10);
        }

        static int Shape(GameObject piece) { return int.Parse(piece.GetComponent<SpriteRenderer>().sprite.name.Substring(7)) - 1; }

        // As a player: takes the smallest tray piece (cells of figura_01..10: 4434234444) and moves it over the
        // board's empty cells that have an empty neighbour; where the lit preview covers the whole piece, drops
        // it there; else turns it (a press off the board) and looks again; one that fits nowhere goes to the bin.
        static void PlayToTheEnd()
        {
            var c = (sc01_control_class)Object.FindObjectsOfType(typeof(sc01_control_class))[0];
            int[] b = c.Buf_Index;
            for (int n = 0; n < 200 && !InProcess.Shows("complete_fon"); n++)
            {
                InProcess.RunUntil(() => !ControlMouseEvents.isFullLocking(), 30);
                GameObject piece = Enumerable.Range(1, 20).Select(i => GameObject.Find("detal_" + i.ToString("D2")))
                    .Where(d => d != null && d.GetComponent<BoxCollider2D>().enabled)
                    .OrderBy(d => "4434234444"[Shape(d)]).First();
                int size = "4434234444"[Shape(piece)] - '0';
                InProcess.Click(piece.name);
                bool placed = false;
                for (int turn = 0; turn < 4 && !placed; turn++)
                {
                    for (int i = 0; i < 196 && !placed; i++)
                    {
                        if (b[i] != 0 || !((i % 14 > 0 && b[i - 1] == 0) || (i % 14 < 13 && b[i + 1] == 0) || (i > 13 && b[i - 14] == 0) || (i < 182 && b[i + 14] == 0))) continue;
                        EngineHost.MoveMouseToWorld(new Vector3(-0.8f + 0.3f * (i % 14), 2.1f - 0.3f * (i / 14), 0f));
                        EngineHost.Frame();
                        if (Enumerable.Range(0, 196).Count(k => b[k] == 0 && c.mas_fishka_clone[k].activeSelf) < size) continue;
                        EngineHost.Click(0);
                        EngineHost.RunFrames(10);
                        placed = true;
                    }
                    if (!placed) ClickAt(-1.6f, 0f);
                }
                if (!placed) { InProcess.Click("korzina"); EngineHost.RunSeconds(1); }
            }
        }
    }
}
