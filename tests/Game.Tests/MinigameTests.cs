/*
 * Checks the block-placement minigame in two ways. Most facts run the separate host, either as one
 * command script or as a kept-open Session, and read its printed "look: " lines; the Rules_ facts
 * drive scene01 in process and read sc01_control_class and its helpers directly. Scripts start
 * with Play, which puts the walk from the start to level 1 first and then the three help_next
 * clicks that close the help. Looks cuts the output into one snapshot per look, and Text, Cells,
 * Figura, Slots and Seconds read values out of a snapshot. The Colour and Size tables (indexed by
 * the tray's figura number) and the piece codes Fp/FirstCode let the assertions and the level-end
 * solver predict what a drop must write.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // The block-placement minigame (scene01), entered as a player does: a new player, Play, scene11, then
    // level 1, whose board is walls but for rows 3..10 × columns 3..10 and columns 2 and 11 of rows 6 and 7.
    // A cell (row r, column c) is clicked at x −0.8+0.3c, y 2.1−0.3r. Any piece fits with its anchor at
    // (5,5), (5,9), (9,5) or (9,9), each the corner of its own empty 4×4 quarter. The pieces come at random.
    public class MinigameTests
    {
        /// <summary>
        /// The final wait 18 gives the scenes after btn_play_mm time to load before the board is
        /// used.
        /// </summary>
        static readonly string[] ToLevel1 = { "wait 8", "type Anna", "click btn_ok_enter_player_name", "wait 1",
            "click btn_normal_mode_mm_diffclt", "wait 1", "click btn_play_mm", "wait 18" };
        static readonly string[] CloseHelp = { "click help_next", "click help_next", "click help_next", "wait 1" };
        /// <summary>
        /// Play() with no commands still gives the whole entry script, which the Session facts send
        /// first.
        /// </summary>
        static string[] Play(params string[] then) { return Sep(ToLevel1.Concat(CloseHelp).Concat(then)); }
        // Each look followed by a mark, so that the looks' lines stay apart.
        static string[] Sep(IEnumerable<string> c) { return c.SelectMany(x => x == "look" ? new[] { x, "#" } : new[] { x }).ToArray(); }
        /// <summary>
        /// These are the four quarter anchors, from the cell formula. Q1 at x 0.7, y 0.6 gives
        /// column (0.7+0.8)/0.3 = 5 and row (2.1−0.6)/0.3 = 5, so cell (5,5); likewise Q2 is (5,9),
        /// Q3 is (9,5) and Q4 is (9,9).
        /// </summary>
        const string Q1 = "clickat 0.7 0.6", Q2 = "clickat 1.9 0.6", Q3 = "clickat 0.7 -0.6", Q4 = "clickat 1.9 -0.6";

        // Per piece sprite figura_01..10: its colour's sprite and its size.
        static readonly string[] Colour = { "", "green", "violet", "blue", "violet", "blue", "yellow", "red", "yellow", "green", "red" };
        /// <summary>
        /// Size[f] is the number of cells figura f covers, so a drop adds Size[f] cells of
        /// Colour[f]. On an empty board it also scores Size[f] points. Index 0 is unused.
        /// </summary>
        static readonly int[] Size = { 0, 4, 4, 3, 4, 2, 3, 4, 4, 4, 4 };

        // The groups of consecutive look lines, in order.
        static List<string[]> Looks(string o)
        {
            // The "\n" appended to the output makes sure a group that runs to the very end is
            // still closed. Any line that does not start with "look: " closes the current group;
            // the prefix and a trailing carriage return are stripped.
            var all = new List<string[]>(); var cur = new List<string>();
            foreach (string l in (o + "\n").Split('\n'))
                if (l.StartsWith("look: ")) cur.Add(l.Substring(6).TrimEnd('\r'));
                else if (cur.Count > 0) { all.Add(cur.ToArray()); cur.Clear(); }
            return all;
        }
        static string Text(string[] look, string name)
        {
            // Lines read name [text "VALUE"]. The part before the value is name plus ' [text "'
            // (name.Length + 8 characters) and the closing '"]' is 2 characters. For a [text "12"]
            // (13 characters) the value starts at 9 with length 13 − 1 − 10 = 2. The last matching
            // line wins, and a name that is not in the look gives null.
            string l = look.LastOrDefault(x => x.StartsWith(name + " [text \""));
            return l == null ? null : l.Substring(name.Length + 8, l.Length - name.Length - 10);
        }
        /// <summary>
        /// Only exact lines are counted, so a cell shown with another sprite is not counted.
        /// </summary>
        static int Cells(string[] look, string sprite) { return look.Count(l => l == "fishka_temp(Clone) [sprite " + sprite + "]"); }
        /// <summary>
        /// Skip(1).Distinct() leaves the five colour sprites, so this sums every coloured cell;
        /// bricks (korichnevy) and crosses are left out.
        /// </summary>
        static int Coloured(string[] look) { return Colour.Skip(1).Distinct().Sum(c => Cells(look, c)); }
        /// <summary>
        /// From detal_02 [sprite figura_07]: detal_02 is 8 characters, ' [sprite ' is 9 and figura_
        /// is 7, so characters 24–25 hold 07 and the result is 7. First throws if the slot shows no
        /// figura sprite.
        /// </summary>
        static int Figura(string[] look, int slot) { return int.Parse(look.First(l => l.StartsWith("detal_" + slot.ToString("D2") + " [sprite figura_")).Substring(24, 2)); }
        /// <summary>
        /// Takes the two digits after detal_, one per tray object in the look, in the order the
        /// look lists them.
        /// </summary>
        static int[] Slots(string[] look) { return look.Where(l => l.StartsWith("detal_")).Select(l => int.Parse(l.Substring(6, 2))).ToArray(); }
        /// <summary>
        /// For example, 01 and 56 give 116. If either text is missing, Text gives null and
        /// int.Parse throws.
        /// </summary>
        static int Seconds(string[] look) { return int.Parse(Text(look, "text_minute")) * 60 + int.Parse(Text(look, "text_secunde")); }

        [Fact]
        public void Place_PieceFromTrayTurnedThenDropped_CellsTakeItsColourPointsShownSlotRefilled()
        {
            // The click at x 3.6 lies at column (3.6+0.8)/0.3 ≈ 14.7, to the right of the 14 board
            // columns; Q1 is then the drop on the (5,5) anchor.
            string o = new HostRun().Run(Play("look", "click detal_02", "#turn", "clickat 3.6 0.3", "wait 0.5", "#drop", Q1, "wait 0.3", "look"));
            // The last two snapshots are the look taken before the piece was picked and the look
            // taken after the drop.
            var looks = Looks(o); string[] before = looks[looks.Count - 2], after = looks[looks.Count - 1];
            int f = Figura(before, 2);
            // Only the output between the two marks is searched, so the unlock must come from the
            // off-board click and not from the drop.
            Assert.Contains("full UnLockMouseEvent", o.Substring(o.IndexOf("#turn"), o.IndexOf("#drop") - o.IndexOf("#turn")));
            Assert.Equal(0, Coloured(before));
            Assert.Equal(Size[f], Cells(after, Colour[f]));
            Assert.Equal(Size[f].ToString(), Text(after, "digit_ochki_level"));
            Assert.Contains("digit(Clone) [sprite digit_plus]", after);
            Assert.Contains("digit(Clone) [sprite digit_" + Size[f] + "]", after);
            Assert.Contains(after, l => l.StartsWith("detal_02 [sprite figura_"));
        }

        [Fact]
        public void Drop_OnAWall_WritesNothingAndTurnsThePieceStillHeld()
        {
            // clickat -0.8 2.1 is cell (0,0), a wall on level 1. The next look must show the board
            // unchanged, and the following Q1 drop proves the piece was still held.
            string o = new HostRun().Run(Play("look", "click detal_02", "#wall", "clickat -0.8 2.1", "wait 0.5", "look", Q1, "wait 0.3", "look"));
            // looks[Count−3] is the look taken before the piece was picked, so its tray still
            // shows the figura in slot 2.
            var looks = Looks(o); int f = Figura(looks[looks.Count - 3], 2);
            string wall = o.Substring(o.IndexOf("#wall"));
            // Only the output between the wall click and the next look is matched, and it needs
            // the lock line followed directly by the unlock line.
            Assert.Matches("full LockMouseEvent\\s+full UnLockMouseEvent", wall.Substring(0, wall.IndexOf("look: ")));
            Assert.Equal(0, Coloured(looks[looks.Count - 2]));
            Assert.Equal("0", Text(looks[looks.Count - 2], "digit_ochki_level"));
            Assert.Equal(Size[f], Cells(looks[looks.Count - 1], Colour[f]));
        }

        [Fact]
        public void Bin_HeldPieceThrownAway_NewPieceTwoPointsOff()
        {
            // mid is taken right after the bin click, and end one second later.
            string o = new HostRun().Run(Play("click detal_02", "click korzina", "look", "wait 1", "look"));
            var looks = Looks(o); string[] mid = looks[looks.Count - 2], end = looks[looks.Count - 1];
            Assert.DoesNotContain("korzina [sprite korzina_1]", mid);
            Assert.Contains("korzina [sprite korzina_1]", end);
            // Throwing a piece away takes 2 points from 0, shown as −2 and as a rising minus and 2
            // digit pair.
            Assert.Equal("-2", Text(end, "digit_ochki_level"));
            Assert.Contains("digit(Clone) [sprite digit_minus]", end);
            Assert.Contains("digit(Clone) [sprite digit_2]", end);
            Assert.Contains(end, l => l.StartsWith("detal_02 [sprite figura_"));
            Assert.Equal(0, Coloured(end));
        }

        [Fact]
        public void HammerAndBrick_ClearColourOrBrick_FillEmpty_FiveEachALevel()
        {
            // Gives seven looks in order: the start; after the Q1 drop; after one hammer on Q1;
            // after five bricks on Q1..Q4 and (8,8) (clickat 1.6 −0.3); after a sixth brick tried
            // on (10,3) (clickat 0.1 −0.9); after four hammers on the bricks at Q2..Q4 and (8,8);
            // and after a sixth hammer tried on the Q1 brick.
            string o = new HostRun().Run(Play("look", "click detal_02", Q1, "wait 0.3", "look",
                "click btn_molotok", Q1, "look",
                "click btn_kirpich", Q1, Q2, Q3, Q4, "clickat 1.6 -0.3", "look",
                "click btn_kirpich", "clickat 0.1 -0.9", "look",
                "click btn_molotok", Q2, Q3, Q4, "clickat 1.6 -0.3", "look",
                "click btn_molotok", Q1, "look"));
            // l[n−7] is the start look, whose tray names the figura that was dropped at Q1.
            var l = Looks(o); int n = l.Count; int f = Figura(l[n - 7], 2);
            Assert.Equal(Size[f], Cells(l[n - 6], Colour[f]));
            Assert.Equal(Size[f] - 1, Cells(l[n - 5], Colour[f]));                      // the hammer cleared the anchor
            // The hammer count drops from 5 to 4, so each tool starts at five; it reaches 0 after
            // the four further uses below.
            Assert.Equal("4", Text(l[n - 5], "digit_molotok"));
            Assert.Equal(5, Cells(l[n - 4], "korichnevy"));                             // five bricks on empty cells
            Assert.Equal("0", Text(l[n - 4], "digit_kirpich"));
            Assert.DoesNotContain(l[n - 4], x => x.StartsWith("kirpich [sprite"));
            Assert.Equal(5, Cells(l[n - 3], "korichnevy"));                             // no sixth
            Assert.Equal(1, Cells(l[n - 2], "korichnevy"));                             // four bricks hammered
            Assert.Equal("0", Text(l[n - 2], "digit_molotok"));
            Assert.Equal(1, Cells(l[n - 1], "korichnevy"));                             // no sixth hammer
            // The first hammer took only the anchor cell of the piece; its other cells stay
            // through all the brick and hammer use.
            Assert.Equal(Size[f] - 1, Cells(l[n - 1], Colour[f]));
        }

        [Fact]
        public void Help_OpensItselfAtFirstLevel_ThreePages_ButtonReopensIt_TimerRunsAfter()
        {
            // This script is built without Play, so the help that opens by itself on the first
            // level stays open. The seven looks are pages 1, 2 and 3, the closed help, the help
            // reopened by btn_help, the same three seconds later, and the help closed again.
            string o = new HostRun().Run(Sep(ToLevel1.Concat(new[] { "look", "click help_next", "look", "click help_next", "look",
                "click help_next", "wait 2.5", "look", "click btn_help", "look", "wait 3", "look",
                "click help_next", "click help_next", "click help_next", "wait 2.5", "look" })));
            var l = Looks(o); int n = l.Count;
            string[] p1 = l[n - 7], p2 = l[n - 6], p3 = l[n - 5], closed = l[n - 4], reopened = l[n - 3], waited = l[n - 2], after = l[n - 1];
            Assert.Equal("1", Text(p1, "digit_num_page"));
            Assert.StartsWith("Заполните поле", Text(p1, "help_stroka_1(Clone)"));
            Assert.Equal("00", Text(p1, "text_minute"));
            Assert.Equal("2", Text(p2, "digit_num_page"));
            Assert.NotNull(Text(p2, "help2_stroka_1(Clone)"));
            Assert.Null(Text(p2, "help_stroka_1(Clone)"));
            Assert.Equal("3", Text(p3, "digit_num_page"));
            Assert.StartsWith("Каждые пять уровней", Text(p3, "help3_stroka_1(Clone)"));
            Assert.DoesNotContain("help_fon [sprite help_fon]", closed);
            Assert.InRange(Seconds(closed), 116, 119);                                  // 2:00 on level 1, running
            Assert.Contains("help_fon [sprite help_fon]", reopened);
            Assert.Equal("1", Text(reopened, "digit_num_page"));
            Assert.Equal(Seconds(reopened), Seconds(waited));                          // stopped while open
            Assert.DoesNotContain("help_fon [sprite help_fon]", after);
            // About 2.5 s pass with the help closed, so the timer has lost 1 to 3 seconds.
            Assert.InRange(Seconds(waited) - Seconds(after), 1, 3);
        }

        [Fact]
        public void Timer_CountsDown_StopsAtZero_LevelGoesOn()
        {
            // Gives four looks: the start, 5 s later, after 120 s more (past the 2:00 of level 1,
            // so the timer shows zero), and after a drop made at 0:00.
            string o = new HostRun().Run(Play("look", "wait 5", "look", "wait 120", "look", "click detal_02", Q1, "wait 0.3", "look"));
            var l = Looks(o); int n = l.Count;
            // Five seconds of waiting take 4 or 5 seconds off the shown time, depending on where
            // the seconds tick falls.
            Assert.InRange(Seconds(l[n - 4]) - Seconds(l[n - 3]), 4, 5);
            Assert.Equal("00", Text(l[n - 2], "text_minute"));
            Assert.Equal("00", Text(l[n - 2], "text_secunde"));
            int f = Figura(l[n - 2], 2);
            Assert.Equal(Size[f].ToString(), Text(l[n - 1], "digit_ochki_level"));     // a drop still scores
            Assert.DoesNotContain(l[n - 1], x => x.StartsWith("complete_fon"));
        }

        // A host run kept open: each Do sends commands and returns what they printed.
        sealed class Session : IDisposable
        {
            /// <summary>
            /// Save is never run. It only provides its fresh save folder (SaveRoot) for the
            /// environment, and SaveFile for reading the saved state afterwards.
            /// </summary>
            public readonly HostRun Save = new HostRun();
            /// <summary>
            /// p is the host process, err collects its standard error for failure messages, and n
            /// numbers the sync marks so that each Do waits only for its own mark.
            /// </summary>
            readonly Process p; readonly StringBuilder err = new StringBuilder(); int n;

            public Session()
            {
                // Host.dll from the test's output folder runs under dotnet, with the repository
                // root as working directory and all three streams redirected.
                var psi = new ProcessStartInfo("dotnet", "\"" + Path.Combine(AppContext.BaseDirectory, "Host.dll") + "\"")
                { RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true, UseShellExecute = false, WorkingDirectory = InProcess.Root() };
                psi.Environment["XDG_CONFIG_HOME"] = Path.Combine(Save.SaveRoot, "cfg");   // as HostRun.Run
                psi.Environment["HOME"] = Save.SaveRoot;
                p = Process.Start(psi);
                // The handler runs on another thread, hence the lock; reading standard error
                // asynchronously keeps it drained while Do reads standard output.
                p.ErrorDataReceived += (s, e) => { lock (err) err.AppendLine(e.Data); };
                p.BeginErrorReadLine();
            }

            public string Do(params string[] commands)
            {
                // The commands are followed by #syncN, a command the host does not know. Reading
                // stops at the host's answer "unknown command: #syncN", so the returned text holds
                // only the output of this call's commands.
                string mark = "#sync" + ++n, line; var sb = new StringBuilder();
                foreach (string c in commands.Concat(new[] { mark })) p.StandardInput.WriteLine(c);
                while ((line = p.StandardOutput.ReadLine()) != "unknown command: " + mark)
                    sb.AppendLine(line ?? throw new Exception("host ended: " + sb + err));
                return sb.ToString();
            }
            /// <summary>
            /// Returns the look lines without the "look: " prefix and carriage returns, the same
            /// way Looks treats a script's output.
            /// </summary>
            public string[] Look() { return Do("look").Split('\n').Where(l => l.StartsWith("look: ")).Select(l => l.Substring(6).TrimEnd('\r')).ToArray(); }
            /// <summary>
            /// Sending quit, closing standard input and reading out the rest lets the host finish
            /// writing; WaitForExit then waits at most 60 s.
            /// </summary>
            public void Quit() { p.StandardInput.WriteLine("quit"); p.StandardInput.Close(); p.StandardOutput.ReadToEnd(); p.WaitForExit(60000); }
            /// <summary>
            /// Kills the host only if it is still running, for example after a failed assertion
            /// skipped Quit.
            /// </summary>
            public void Dispose() { if (!p.HasExited) p.Kill(); }
        }

        [Fact]
        public void Hint_OnShowsWherePickedPieceFitsNextToItsColour_OffShowsNothing()
        {
            using (var s = new Session())
            {
                s.Do(Play());
                string[] look = s.Look();
                // Groups the tray slots by the colour of their figura, largest group first.
                var byColour = Slots(look).GroupBy(k => Colour[Figura(look, k)]).OrderByDescending(g => g.Count()).ToList();
                int[] x = byColour[0].ToArray();
                // Three of one colour, or (two of each) two pairs: the first of each goes onto the board.
                int a = x[0], b = x[1], c = x.Length > 2 ? x[2] : byColour[1].ElementAt(1);
                s.Do("click detal_" + a.ToString("D2"), Q1, "wait 0.3");
                if (x.Length == 2) s.Do("click detal_" + byColour[1].First().ToString("D2"), Q4, "wait 0.3");
                // With the hint on, picking b makes find_podskazka log the cell where b fits as a
                // bare number, which the first assertion matches.
                string on = s.Do("click detal_" + b.ToString("D2"));
                string[] shown = s.Look();
                // The click on btn_podskazka turns the hint off, and b is then dropped at Q2.
                s.Do("click btn_podskazka", "wait 0.3", Q2, "wait 0.3");
                string[] off = s.Look();
                string none = s.Do("click detal_" + c.ToString("D2"));
                s.Do("click btn_podskazka", "wait 0.3");
                string[] back = s.Look();
                Assert.Matches("(?m)^\\d+\\r?$", on);                                    // the hint's cell, logged by find_podskazka
                Assert.Contains(shown, l => l.StartsWith("figura_help_"));
                Assert.Contains("btn_podskazka [sprite podskazka_gray]", off);
                Assert.DoesNotMatch("(?m)^\\d+\\r?$", none);
                Assert.Contains("btn_podskazka [sprite podskazka_normal]", back);
            }
        }

        // Piece codes 1..27 as sc01_put_processing checks them (cell offsets from the anchor, index = row·14 + column),
        // and the codes each sprite figura_01..10 turns through.
        static readonly int[][] Fp = { null, new[] { -1, -2, 1, 0 }, new[] { 0, -14, -28, 14 }, new[] { 0, -1, 14, 15 }, new[] { 0, 1, -13, 14 },
            new[] { 0, -1, 1 }, new[] { 0, -14, 14 }, new[] { 0, -1, 1, 14 }, new[] { 0, -14, 14, -1 }, new[] { 0, -1, 1, -14 }, new[] { 0, -14, 14, 1 },
            new[] { 0, 1 }, new[] { 0, -14 }, new[] { 0, 14, 1 }, new[] { 0, 14, -1 }, new[] { 0, -14, -1 }, new[] { 0, -14, 1 },
            new[] { 0, -1, 1, -13 }, new[] { 0, -14, 14, 15 }, new[] { 0, -1, 13, 1 }, new[] { 0, -14, -15, 14 }, new[] { 0, -1, -14, -13 },
            new[] { 0, -14, 1, 15 }, new[] { 0, -1, 1, 15 }, new[] { 0, -14, 14, 13 }, new[] { 0, -1, -15, 1 }, new[] { 0, -14, -13, 14 }, new[] { 0, -14, -13, 1 } };
        /// <summary>
        /// Figura f turns through codes FirstCode[f] up to FirstCode[f+1]−1. For example, figura 1
        /// uses 1 and 2 (the straight four lying and upright), figura 4 uses 7..10, and figura 10
        /// uses only 27, the square. 28 closes the last range.
        /// </summary>
        static readonly int[] FirstCode = { 0, 1, 3, 5, 7, 11, 13, 17, 21, 23, 27, 28 };

        /// <summary>
        /// Each offset o splits into a row step dr = round(o/14) and a column step o − 14·dr, so
        /// −13 is one row up and one column right, and 15 is one row down and one column right. The
        /// result is the cell indexes, or null if any cell falls off the 14×14 board or on a
        /// non-empty one. Example: code 2 at anchor 75 gives 75, 61, 47, 89, which are rows 3..6 of
        /// column 5.
        /// </summary>
        static int[] Footprint(int[] b, int code, int a)
        {
            var cells = new List<int>();
            foreach (int o in Fp[code])
            {
                int dr = (int)Math.Round(o / 14.0), r = a / 14 + dr, c = a % 14 + o - 14 * dr;
                if (r < 0 || r > 13 || c < 0 || c > 13 || b[r * 14 + c] != 0) return null;
                cells.Add(r * 14 + c);
            }
            return cells.ToArray();
        }
        /// <summary>
        /// Yields the orthogonal neighbours only. The column checks keep column 13 from wrapping to
        /// column 0 of the next row.
        /// </summary>
        static IEnumerable<int> Near(int k) { int r = k / 14, c = k % 14; if (r > 0) yield return k - 14; if (r < 13) yield return k + 14; if (c > 0) yield return k - 1; if (c < 13) yield return k + 1; }
        /// <summary>
        /// Invariant formatting keeps a dot as the decimal point whatever the machine's culture.
        /// Cell 75 (row 5, column 5) clicks about x 0.7, y 0.6, which is the Q1 point.
        /// </summary>
        static string At(int k) { return FormattableString.Invariant($"clickat {-0.8f + 0.3f * (k % 14)} {2.1f - 0.3f * (k / 14)}"); }
        /// <summary>
        /// True while some empty cell has an empty neighbour, which is the condition under which
        /// the level goes on; walls hold 10 and never count as empty.
        /// </summary>
        static bool Pairs(int[] b) { return Enumerable.Range(0, 196).Any(k => b[k] == 0 && Near(k).Any(j => b[j] == 0)); }

        [Fact]
        public void LevelEnd_NoTwoAdjacentEmptyCells_ScoredShownSavedAndClickStartsNextLevel()
        {
            using (var s = new Session())
            {
                s.Do(Play());
                var b = new int[196];
                // Builds the level-1 board: 0 for the open cells the class comment names and 10
                // for walls. Later, placed cells get a colour index and bricks get 6.
                for (int k = 0; k < 196; k++) { int r = k / 14, c = k % 14; b[k] = r >= 3 && r <= 10 && (c >= 3 && c <= 10 || (r == 6 || r == 7) && (c == 2 || c == 11)) ? 0 : 10; }
                int bricks = 0;
                // Each piece goes where exactly one of its turns fits, so the clicks that turn it find that one
                // and the board is known; else a brick on the emptiest cell, else the bin.
                for (int step = 0; Pairs(b) && step < 80; step++)
                {
                    string[] look = s.Look();
                    // Before each step the model must match the screen: the filled cells in b must
                    // equal the coloured plus brick cells shown, so a drop that landed somewhere
                    // other than predicted fails here.
                    Assert.Equal(b.Count(v => v > 0 && v < 10), Coloured(look) + Cells(look, "korichnevy"));
                    // best will hold the chosen footprint followed by its anchor and figura,
                    // bestSnug the highest score so far, and slot the tray slot the piece came
                    // from.
                    int[] best = null; int bestSnug = -1, slot = 0;
                    foreach (int k in Slots(look))
                    {
                        int f = Figura(look, k);
                        for (int a = 0; a < 196; a++)
                        {
                            // Collects every turn of figura f that fits with its anchor at a; the
                            // anchor is used only if it is empty and exactly one turn fits.
                            var fits = Enumerable.Range(FirstCode[f], FirstCode[f + 1] - FirstCode[f]).Select(code => Footprint(b, code, a)).Where(x => x != null).ToList();
                            if (b[a] != 0 || fits.Count != 1) continue;
                            // The score sums, over the piece's cells, 4 minus the empty neighbours
                            // outside the piece, so walls, filled cells and the board edge all
                            // make a placement tighter. For example, a cell with one free
                            // neighbour outside adds 3. The first candidate with the highest score
                            // is kept.
                            int snug = fits[0].Sum(x => 4 - Near(x).Count(j => b[j] == 0 && !fits[0].Contains(j)));
                            if (snug > bestSnug) { bestSnug = snug; best = fits[0].Concat(new[] { a, f }).ToArray(); slot = k; }
                        }
                    }
                    if (best != null)
                    {
                        int a = best[best.Length - 2], f = best[best.Length - 1];
                        string at = At(a);
                        // A click where the held turn does not fit turns the piece instead, so
                        // four clicks on the anchor pass through up to four turns and reach the
                        // one that fits.
                        s.Do("click detal_" + slot.ToString("D2"), at, at, at, at, "wait 0.3");
                        // Array.IndexOf gives the first figura of that colour, so all pieces of
                        // one colour write the same value; the count check above only needs the
                        // value to be non-zero.
                        for (int i = 0; i < best.Length - 2; i++) b[best[i]] = Array.IndexOf(Colour, Colour[f]);
                    }
                    else if (bricks < 5)
                    {
                        // Takes the empty cell with the most empty neighbours, choosing the lowest
                        // index among ties.
                        int a = Enumerable.Range(0, 196).Where(k => b[k] == 0).OrderByDescending(k => Near(k).Count(j => b[j] == 0)).First();
                        string at = At(a);
                        s.Do("click btn_kirpich", at, "wait 0.3");
                        // The check uses the board as it will be with this brick, before b itself
                        // is updated.
                        if (++bricks < 5 && Pairs(b.Select((v, k) => k == a ? 6 : v).ToArray())) s.Do("click btn_kirpich");
                        b[a] = 6;
                    }
                    else s.Do("click detal_" + Slots(look)[0].ToString("D2"), "click korzina", "wait 1");
                }
                // The loop also stops after 80 steps, so this assertion confirms the board really
                // was finished.
                Assert.False(Pairs(b));
                s.Do("wait 15");
                string[] end = s.Look();
                // holes is the number of empty cells left, score the total shown on the result
                // board, and left the seconds still on the timer.
                int holes = b.Count(v => v == 0), score = int.Parse(Text(end, "digit_ochki")), left = Seconds(end);
                Assert.Equal("Уровень пройден", Text(end, "text_uroven_proiden"));
                Assert.Equal(holes, end.Count(l => l == "fishka_temp(Clone) [sprite krest]"));
                Assert.Equal(holes == 0 ? "500" : "0", Text(end, "digit_no_empty"));
                // The level starts with ten tools (five hammers and five bricks, as the
                // hammer-and-brick fact shows); the unused ones score 50 points each. For example,
                // two bricks used give 8 x 50 = 400.
                Assert.Equal((10 - bricks) + " x 50 = " + (50 * (10 - bricks)), Text(end, "digit_instrument"));
                Assert.Equal(left + " x 5 = " + (5 * left), Text(end, "digit_time"));
                Assert.Equal(score.ToString(), Text(end, "digit_ochki_level"));
                Assert.Contains("star_level [sprite star_level]", end);
                Assert.Equal(left > 0, end.Contains("star_time [sprite star_time]"));
                Assert.Equal(score >= 2500, end.Contains("star_cel [sprite star_cel]"));
                // The click on the result board moves to level 2. The look 2 s later shows its
                // start, and the look 8 s after that shows the running level.
                s.Do("click complete_fon", "wait 2");
                string[] next = s.Look();
                s.Do("wait 8");
                string[] started = s.Look();
                s.Quit();
                Assert.Equal("2", Text(next, "digit_begin_level"));
                Assert.Equal("2", Text(next, "digit_level"));
                Assert.Equal(0, Coloured(next));
                Assert.Equal("0", Text(started, "digit_ochki_level"));
                Assert.DoesNotContain("help_fon [sprite help_fon]", started);           // the help opens by itself once
                // The achievement value adds 3 for the level, 4 if time was left, and 8 for 2500
                // points or more. The in-process fact below gets 11 = 3 + 8 after the time ran
                // out.
                int stars = 3 + (left > 0 ? 4 : 0) + (score >= 2500 ? 8 : 0);
                // The saved AchievStates list must start with this level's value, followed by 0
                // for level 2.
                Assert.Matches("<AchievStates>\\s*<int>" + stars + "</int>\\s*<int>0</int>", s.Save.SaveFile);
                Assert.Contains("<total_points>" + score + "</total_points>", s.Save.SaveFile);
                Assert.Contains("<level>2</level>", s.Save.SaveFile);
            }
        }

        // ---- the rules, in process: level 1 entered from the main menu (help already seen), the board set by hand ----

        static sc01_control_class EnterLevel1()
        {
            InProcess.Boot("Anna");
            // Marking the help as seen keeps it from opening by itself, so clicks reach the board
            // at once.
            ManagerGlobaLFunc.PStrCurThrowScenes.pokazali_help = 1;
            ManagerGlobaLFunc.Instance.ExitCurrentSceneAndLoadNext("scene01", false, true);
            // Ten seconds let scene01 load before its control object is looked up; Single fails
            // unless there is exactly one.
            EngineHost.RunSeconds(10f);
            var c = (sc01_control_class)UnityEngine.Object.FindObjectsOfType(typeof(sc01_control_class)).Single();
            Assert.Equal(1, c.level);
            return c;
        }
        /// <summary>
        /// Twenty frames pass after each click before the assertions read the state.
        /// </summary>
        static void Click(string name) { EngineHost.MoveMouseTo(GameObject.Find(name)); EngineHost.Frame(); EngineHost.Click(0); EngineHost.RunFrames(20); }
        /// <summary>
        /// Uses the same cell formula as At: cell k is row k/14, column k%14.
        /// </summary>
        static void ClickAt(int k) { EngineHost.MoveMouseToWorld(new Vector3(-0.8f + 0.3f * (k % 14), 2.1f - 0.3f * (k / 14), 0f)); EngineHost.Frame(); EngineHost.Click(0); EngineHost.RunFrames(20); }

        [Fact]
        public void Rules_Placement_AllOrNothingElseTurn_PointsAreTheJoinedColourRegion()
        {
            sc01_control_class c = EnterLevel1();
            int[] board = (int[])c.Buf_Index.Clone();
            // Buf_Index_Place holds the piece code that each tray slot hands out; code 1 has
            // offsets −1, −2, 1, 0, all in one row.
            c.Buf_Index_Place[2] = 1;                                 // the straight four, lying
            Click("detal_02");
            Assert.Equal(1, c.detal_type);
            // Cell 46 is row 3, column 4. Code 1's −2 offset reaches column 2, which is open only
            // on rows 6 and 7.
            ClickAt(3 * 14 + 4);                                     // lying needs column 2 (wall): turned upright instead
            Assert.Equal(board, c.Buf_Index);
            Assert.Equal(2, c.Buf_Index_Place[2]);
            Assert.Equal(1, c.f_attached);
            // Cell 75 with code 2 (offsets 0, −14, −28, 14) covers 75, 61, 47 and 89.
            ClickAt(5 * 14 + 5);                                     // upright: rows 3..6 of column 5
            Assert.Equal(new[] { 1, 1, 1, 1 }, new[] { 47, 61, 75, 89 }.Select(k => c.Buf_Index[k]));
            Assert.Equal(4, c.ochki_level);
            Assert.Equal(0, c.f_attached);
            var digits = UnityEngine.Object.FindObjectsOfType(typeof(sc01_move_digit_class));
            Assert.NotEmpty(digits);                                 // "+4" rises and fades out
            Assert.All(digits, d => Assert.True(((Component)d).GetComponent<SpriteRenderer>().color.a < 0.9f));
            c.Buf_Index_Place[3] = 1;
            Click("detal_03");
            // Cell 64 with code 1 covers cells 62..65. Cell 62 touches 61 of the upright piece and
            // both wrote value 1, so the joined region has 8 cells and adds 8 to the earlier 4,
            // giving 12.
            ClickAt(4 * 14 + 8);                                     // row 4, columns 6..9, beside the first: a region of 8
            Assert.Equal(12, c.ochki_level);
            Assert.Equal("12", c.digit_ochki_level.GetComponent<TextMesh>().text);
            Assert.True(c.star_01.activeSelf);
            Assert.False(c.star_02.activeSelf);
            // Code 11 is the domino with offsets 0, 1. At cell 76 it also needs 77, which is set
            // to a wall just before the click, so the board stays as it was and the code turns to
            // 12.
            c.Buf_Index_Place[6] = 11;                               // a domino on a single free cell: nothing written
            Click("detal_06");
            c.Buf_Index[5 * 14 + 7] = 10;
            ClickAt(5 * 14 + 6);
            Assert.Equal(0, c.Buf_Index[5 * 14 + 6]);
            Assert.Equal(12, c.Buf_Index_Place[6]);
        }

        [Fact]
        public void Rules_LevelEnd_TimerBeepsAndRunsOut_GroupsHolesBonusesStars_FifthLevelGoesToHouseScene()
        {
            sc01_control_class c = EnterLevel1();
            var a = c.analiz_obj.GetComponent<sc01_analiz_class>();
            var t = c.time_control_obj.GetComponent<sc01_time_class>();
            // Rows 3..5 green (24 cells), rows 6..7 violet but cells 90 and 91 (18), rows 8..10 blue (24).
            for (int k = 0; k < 196; k++) if (c.Buf_Index[k] == 0 && k != 90 && k != 91) c.Buf_Index[k] = k < 84 ? 1 : k < 112 ? 2 : 3;
            // Cells 90 and 91 (row 6, columns 6 and 7) are the only empty cells and lie side by
            // side, so the level is not over yet.
            Assert.True(a.get_bolshe_odnogo());
            // This is the third AudioSource on AudioSystem. A beep is recorded when it is playing
            // in the frame where the seconds change.
            AudioSource fx = GameObject.Find("AudioSystem").GetComponents<AudioSource>()[2];
            // Eleven seconds are run for 13 s of frames, so the count passes zero.
            t.digit_min = 0; t.digit_sec = 11; t.start_timer();
            var beeps = new List<string>();
            for (int i = 0; i < 60 * 13; i++)
            {
                int was = t.digit_sec;
                EngineHost.Frame();
                if (t.digit_sec != was) beeps.Add(t.digit_sec + (fx.isPlaying ? " beep" : ""));
            }
            // Every change of digit_sec is recorded: 10 comes without a beep, each value from 9
            // down comes with one, and the count goes one step below zero before the timer stops,
            // while the text stays 00.
            Assert.Equal(new[] { "10", "9 beep", "8 beep", "7 beep", "6 beep", "5 beep", "4 beep", "3 beep", "2 beep", "1 beep", "0 beep", "-1 beep" }, beeps);
            Assert.Equal(0, t.f_timer_go);
            Assert.Equal("00", t.text_secunde.GetComponent<TextMesh>().text);
            Assert.False(a.complete_fon.activeSelf);                 // time out ends nothing
            // Sets level 5 both in the scene and in the saved progress.
            c.level = ManagerGlobaLFunc.PStrCurThrowScenes.level = 5;
            Click("btn_kirpich");
            ClickAt(91);                                             // the brick leaves no two empty cells side by side
            Assert.Equal(6, c.Buf_Index[91]);
            Assert.False(a.get_bolshe_odnogo());
            // The 8 s give the level-end analysis time to run.
            EngineHost.RunSeconds(8f);
            // 50n − 100 per group: 1100 + 800 + 1100; −50 for the hole; no time; 9 tools × 50; no no-holes bonus.
            Assert.Equal(3400, c.ochki_level);
            Assert.Equal("3400", a.digit_ochki.GetComponent<TextMesh>().text);
            Assert.Equal("0 x 5 = 0", a.digit_time.GetComponent<TextMesh>().text);
            Assert.Equal("9 x 50 = 450", a.digit_instrument.GetComponent<TextMesh>().text);
            Assert.Equal("0", a.digit_no_empty.GetComponent<TextMesh>().text);
            // The one remaining hole, cell 90, shows the krest sprite.
            Assert.Equal("krest", c.mas_fishka_clone[90].GetComponent<SpriteRenderer>().sprite.name);
            Assert.True(a.complete_fon.activeSelf && a.star_cel.activeSelf && a.star_level.activeSelf);
            Assert.False(a.star_time.activeSelf);
            // Index 4 holds the fifth level: 3 for the level plus 8 for the points, with no 4
            // because the time ran out.
            Assert.Equal(11, UserDefinedClass.PStrSave_scene_main_menu.AchievStates[4]);
            Assert.Equal(3400, ManagerGlobaLFunc.PStrCurThrowScenes.total_points);
            Click("complete_fon");
            // Waits up to 600 frames (10 s) for the move to scene11; the level counter is then 6.
            for (int i = 0; i < 600 && EngineHost.SceneName != "scene11"; i++) EngineHost.Frame();
            Assert.Equal("scene11", EngineHost.SceneName);
            Assert.Equal(6, ManagerGlobaLFunc.PStrCurThrowScenes.level);
        }
    }
}
