/*
 * Drives the host process from a fresh start through typed command lists that Anna and AnnaBoris
 * build. It then checks the printed looks and scenes and, through HostRun.SaveFile, what the game
 * saved. Parts cuts the output at each reply to M, so each look can be asserted on its own. The
 * options test starts the host twice on one save folder, so the second run shows what the first
 * stored. The quit test ends the host with its exit button instead of a quit command.
 */
using System.Linq;
using Xunit;

namespace Game.Tests
{
    // The start and the main menu's jobs, each run as a player does: typed commands
    // from the start. M marks a place in the output ("no active object ----"), so that what one look
    // printed can be told from the next.
    public class MainMenuTests
    {
        const string M = "click ----";

        /// <summary>
        /// With n markers the output splits into n+1 parts; p[0] is everything before the first
        /// marker.
        /// </summary>
        static string[] Parts(string o) { return o.Split("no active object ----"); }

        // A first run: the name window, Anna, then the difficulty a new player is asked for.
        static string[] Anna(params string[] then)
        {
            // The eight-second wait covers the splash and persist scenes, which the first test
            // sees before the main menu.
            return new[] { "wait 8", "type Anna", "click btn_ok_enter_player_name", "wait 1", "click btn_normal_mode_mm_diffclt", "wait 1" }
                .Concat(then).ToArray();
        }

        // The second row of buttons and a second player, Boris, made through the profile submenu.
        static string[] AnnaBoris(params string[] then)
        {
            // Three seconds let the second row appear; Boris, made last, is the player greeted
            // once these steps end.
            return Anna("click btn_moreless_mm", "wait 3", "click btn_profile_mm", "wait 1",
                "click btn_new_player_mm_profile", "wait 1", "type Boris", "click btn_ok_enter_player_name", "wait 1").Concat(then).ToArray();
        }

        [Fact]
        public void Start_SplashPersistMainMenu_FirstRunNameWindowMakesPlayer()
        {
            var h = new HostRun();
            // Looks at about 0, 2.5 and 8.5 seconds catch the first logo, the second logo and the
            // main menu with its name window.
            string o = h.Run("look", "wait 2.5", "look", "wait 6", "look", "type Anna", "click btn_ok_enter_player_name", "wait 1", "look", "quit");
            Assert.Contains("look: SplashScreen [sprite logo1]", o);
            Assert.Contains("look: SplashScreen [sprite logo2]", o);
            // Scene lines must come in the order splash_screen, persist, main_menu.
            Assert.True(o.IndexOf("scene: splash_screen") < o.IndexOf("scene: persist") && o.IndexOf("scene: persist") < o.IndexOf("scene: main_menu"));
            Assert.Contains("look: btn_play_mm_title [text \"Играть\"]", o);
            Assert.Contains("look: btn_moreless_mm_title [text \"Ещё\"]", o);
            Assert.Contains("look: window_enter_player_name", o);
            Assert.Contains("look: HelloText [text \"Здравствуй, Anna\"]", o);
            Assert.DoesNotContain("Exception", o);
            Assert.Contains("LastPlayer=\"Anna\"", h.SaveFile);
            Assert.Contains("<PlayerName>Anna</PlayerName>", h.SaveFile);
        }

        [Fact]
        public void SecondPlayer_ThenFirstChosenAgain_GreetingAndLastPlayerFollow()
        {
            var h = new HostRun();
            // Row 0 of the profile list holds Anna, so this click chooses the first player again.
            string[] p = Parts(h.Run(AnnaBoris("look", M, "click btn_profile_mm", "wait 1", "click playerrow_mm_profile0", "wait 1", "look", "quit")));
            Assert.Contains("look: HelloText [text \"Здравствуй, Boris\"]", p[0]);
            Assert.Contains("look: playername_row0 [text \"Anna\"]", p[1]);
            Assert.Contains("look: playername_row1 [text \"Boris\"]", p[1]);
            Assert.Contains("look: HelloText [text \"Здравствуй, Anna\"]", p[1]);
            // Choosing Anna moves LastPlayer to her while Boris stays stored.
            Assert.Contains("LastPlayer=\"Anna\"", h.SaveFile);
            Assert.Contains("<PlayerName>Boris</PlayerName>", h.SaveFile);
        }

        [Fact]
        public void DeletePlayer_AsksFirst_NoKeeps_YesRemoves()
        {
            var h = new HostRun();
            // The first delete is refused with No, so Boris still has row 1; the second is
            // confirmed with Yes, after which Boris is absent from both the look and the save.
            string[] p = Parts(h.Run(AnnaBoris("click btn_profile_mm", "wait 1", "click btn_delete_player_mm_profile", "wait 1", "look", M,
                "click btn_no_delete_profile_mm", "wait 1", "look", M,
                "click btn_delete_player_mm_profile", "wait 1", "click btn_yes_delete_profile_mm", "wait 1", "look", "quit")));
            Assert.Contains("look: text2_bg_delete_profile_mm [text \"Вы уверены?\"]", p[0]);
            Assert.DoesNotContain("text2_bg_delete_profile_mm", p[1]);
            Assert.Contains("look: playername_row1 [text \"Boris\"]", p[1]);
            // Starting at the first look leaves out whatever the clicks printed before it.
            Assert.DoesNotContain("Boris", p[2].Substring(p[2].IndexOf("look: ")));
            Assert.Contains("look: HelloText [text \"Здравствуй, Anna\"]", p[2]);
            Assert.DoesNotContain("Boris", h.SaveFile);
        }

        [Fact]
        public void Options_SoundMusicFullscreen_SavedAndSetAgainAtNextStart()
        {
            var h = new HostRun();
            // The two clickat points land on the sound and music sliders, and the fullscreen click
            // turns fullscreen off; quit then saves these options.
            h.Run(Anna("click btn_moreless_mm", "wait 3", "click btn_opt_mm", "wait 1", "click sound_mute_mm_opt", "click music_mute_mm_opt",
                "clickat 2.0 0", "clickat 0.8 0.8", "click fullscreen_control_mm_opt", "quit"));
            string save = h.SaveFile;
            Assert.Contains("<soundMuting>true</soundMuting>", save);
            Assert.Contains("<musicMuting>true</musicMuting>", save);
            Assert.Contains("<fullScreen>false</fullScreen>", save);
            Assert.Matches("<soundVolume>0.7(49|5)", save);   // 2.0 on the slider 0.2..2.6
            Assert.Matches("<musicVolume>0.(24|25)", save);   // 0.8 on the slider -1..1.4
            // A second start on the same SaveRoot finds Anna already saved, so no name window
            // appears, and the options window shows the stored settings.
            string o = new HostRun(h.SaveRoot).Run("wait 8", "click btn_moreless_mm", "wait 3", "click btn_opt_mm", "wait 1", "look", "quit");
            Assert.DoesNotContain("window_enter_player_name", o);
            Assert.Contains("look: sound_mute_mm_opt_check", o);
            Assert.Contains("look: music_mute_mm_opt_check", o);
            // With fullscreen saved as false, its check mark is not shown.
            Assert.DoesNotContain("look: fullscreen_control_mm_opt_check", o);
        }

        [Fact]
        public void Difficulty_HardChosen_StoredForPlayer()
        {
            var h = new HostRun();
            string[] p = Parts(h.Run("wait 8", "type Anna", "click btn_ok_enter_player_name", "wait 1", "look", M, "click btn_hard_mode_mm_diffclt", "wait 1", "look", "quit"));
            Assert.Contains("look: btn_hard_mode_mm_diffclt_text [text \"Сложная\"]", p[0]);
            // After the choice, the difficulty window is gone from the next look.
            Assert.DoesNotContain("btn_hard_mode_mm_diffclt", p[1]);
            // Hard is stored as 3.
            Assert.Contains("<DifficultMode>3</DifficultMode>", h.SaveFile);
        }

        [Fact]
        public void MoreLess_ShowsAndHidesSecondRow_CaptionChanges()
        {
            string[] p = Parts(new HostRun().Run(Anna("look", M, "click btn_moreless_mm", "wait 3", "look", M, "click btn_moreless_mm", "wait 3", "look", "quit")));
            Assert.Contains("look: btn_moreless_mm_title [text \"Ещё\"]", p[0]);
            Assert.DoesNotContain("btn_profile_mm", p[0]);
            // Each of the six second-row buttons is shown after the first toggle and gone after
            // the second.
            foreach (string b in new[] { "profile", "dfclt", "exit", "opt", "credits", "achievement" })
            {
                Assert.Contains("look: btn_" + b + "_mm_title", p[1]);
                Assert.DoesNotContain("btn_" + b + "_mm", p[2].Substring(p[2].IndexOf("look: ")));
            }
            Assert.Contains("look: btn_moreless_mm_title [text \"Меньше\"]", p[1]);
            Assert.Contains("look: btn_moreless_mm_title [text \"Ещё\"]", p[2]);
        }

        [Fact]
        public void Quit_SavesAndEnds()
        {
            var h = new HostRun();
            // There is no quit command: the exit button ends the host, so the final look never
            // prints and nothing in the run is a look.
            string o = h.Run(Anna("click btn_moreless_mm", "wait 3", "click btn_exit_mm", "look"));
            Assert.Contains("in mOnMouseDown btn_exit_mm", o);
            Assert.DoesNotContain("look: ", o);
            // Ending the host with the button still writes the save.
            Assert.Contains("<PlayerName>Anna</PlayerName>", h.SaveFile);
        }

        // The menu's rule (a second submenu closes the first) and the credits and achievement buttons.
        [Fact]
        public void Submenus_SecondClosesFirst_CreditsOpensItsOwn_AchievementGoesToLevelMenu()
        {
            // Profile is opened first, then credits; p[1] must hold the credits text but no
            // profile title or player row.
            string[] p = Parts(new HostRun().Run(Anna("click btn_moreless_mm", "wait 3", "click btn_profile_mm", "wait 1", "look", M,
                "click btn_credits_mm", "wait 1", "look", M, "click btn_achievement_mm", "wait 3", "quit")));
            Assert.Contains("look: title_profile_submenu_mm [text \"Игроки\"]", p[0]);
            Assert.Contains("look: text_credits_mm [text \"Авторы игры\"]", p[1]);
            Assert.DoesNotContain("title_profile_submenu_mm", p[1]);
            Assert.DoesNotContain("playername_row0", p[1]);
            Assert.Contains("scene: level_menu", p[2]);
        }
    }
}
