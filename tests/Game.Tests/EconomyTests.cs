/*
 * Drives money in process: each test boots a new player, walks the double offer, the double scene
 * or the shop through the helpers below, and asserts on what the cameras show, on
 * ManagerMoneyControl's total, on the StructSave_double fields and on the save written at quit.
 * Offer must come before any click on the offer's buttons, and EnterDouble before Draw.
 * EnterDouble seeds UnityEngine.Random only after the scene has loaded and settled, so random
 * calls made while loading don't shift the draws the tests count on.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // Money, the double offer, the double and the shop. Nothing in the game pays a stake or opens
    // the shop: the tests run in process, make a player at the main menu as a player does, then make the
    // public calls the larger program would (ManagerMoneyControl.SetAskDoubleValue with
    // ManagerRenderMenuClass.OpenRenderMenu("Key_AskDouble"); ExitCurrentSceneAndLoadNext("shop", ...)) and
    // click with the mouse.
    public class EconomyTests
    {
        static void Start() { InProcess.BootNewPlayer(); }

        /// <summary>
        /// The stake is set before the menu opens, which then shows it (win_ask_double reads "100"
        /// for a stake of 100); the second of frames lets the menu appear before a test clicks.
        /// </summary>
        static void Offer(int stake)
        {
            ManagerMoneyControl.SetAskDoubleValue(stake);
            ManagerRenderMenuClass.OpenRenderMenu("Key_AskDouble");
            EngineHost.RunSeconds(1);
        }

        static void EnterDouble(int stake, int seed)
        {
            Offer(stake);
            InProcess.Click("btn_yes_ask_double");
            // Up to five seconds for the scene change, then two more before seeding, so a given
            // seed fixes the colours of the draws that follow.
            InProcess.RunUntil(() => EngineHost.SceneName == "double", 5);
            EngineHost.RunSeconds(2);
            UnityEngine.Random.InitState(seed);
        }

        // A red or black press, and the result title played out.
        static void Draw(string button)
        {
            InProcess.Click(button);
            EngineHost.RunSeconds(5);
        }

        // Each double test ends out of the double: EngineHost.Reset (the next test's start) drops the objects
        // without destroying them, so a drawn card left in the scene would stay in
        // ManagerMoneyControl.lastGeneratedCardObj and join the next test's card history.
        static void LeaveWithTake()
        {
            InProcess.Click("btn_take_double");
            InProcess.RunUntil(() => EngineHost.SceneName == "main_menu", 10);
        }

        /// <summary>
        /// The text shown, not the stored value: half a second after a "no" it is still counting
        /// (between 1 and 99 for a 100 bank) while GetTotalValue returns 0.
        /// </summary>
        static string TotalField() { return ManagerMoneyControl.PMoneyFieldTotalObj.GetComponent<TextMesh>().text; }

        // The played cards the cameras show, oldest first.
        static string[] Cards()
        {
            // Look gives lines such as "card_double_played_… [sprite karta_krasnaya]"; cutting at
            // " [" keeps "[sprite karta_krasnaya]". A line without " [" gives IndexOf −1, so the
            // whole line is kept.
            return EngineHost.Look().Where(l => l.StartsWith("card_double_played_")).Select(l => l.Substring(l.IndexOf(" [") + 1)).ToArray();
        }

        static StructSave_double Dbl() { return ManagerGlobaLFunc.PStructSave_double; }

        static string QuitAndReadSave()
        {
            // One frame after Quit lets the save be written; Single fails the test unless exactly
            // one save file is under SaveRoot.
            Application.Quit();
            EngineHost.Frame();
            string f = Directory.GetFiles(InProcess.SaveRoot, "*gamesave.sav", SearchOption.AllDirectories).Single();
            // Whitespace between tags is removed (">\n  <" becomes "><") so Contains can match XML
            // fragments whatever the indentation.
            return System.Text.RegularExpressions.Regex.Replace(File.ReadAllText(f), @">\s+<", "><");
        }

        // A price frame of the shop by name (active or not), and whether it takes clicks (not greyed out).
        static buttonfont_chang_img_behav Item(string name)
        {
            // ArraySubMenuLists is a two-dimensional array of lists; Cast flattens it and First
            // throws if no frame has that name.
            return ManagerShop.ArraySubMenuLists.Cast<System.Collections.Generic.List<GameObject>>().SelectMany(l => l)
                .First(g => g.name == name).GetComponent<buttonfont_chang_img_behav>();
        }

        [Fact]
        public void Offer_CrossCloses_NoBanksTheStakeCounted_YesGoesToDouble()
        {
            Start();
            Offer(100);
            Assert.True(InProcess.Shows("win_ask_double [text \"100\"]"));
            // The cross closes the offer without banking: the 100 stake stays in askDoubleMoney.
            InProcess.Click("btn_close_ask_double");
            Assert.False(InProcess.Shows("bg_ask_double"));
            Assert.Equal(100, Dbl().askDoubleMoney);

            ManagerRenderMenuClass.OpenRenderMenu("Key_AskDouble");
            EngineHost.RunSeconds(1);
            InProcess.Click("btn_no_ask_double");
            EngineHost.RunSeconds(0.5f);
            // Half a second after "no" the field has counted only part way while the stored total
            // is still 0; three seconds in, both read 100 and the offer's stake is cleared.
            int counted = int.Parse(TotalField());
            Assert.InRange(counted, 1, 99);
            Assert.Equal(0, ManagerMoneyControl.GetTotalValue());
            EngineHost.RunSeconds(2.5f);
            Assert.Equal("100", TotalField());
            Assert.Equal(100, ManagerMoneyControl.GetTotalValue());
            Assert.Equal(0, Dbl().askDoubleMoney);
            Assert.False(InProcess.Shows("bg_ask_double"));

            // Entering the double with 50 leaves the total alone: the save written at quit still
            // holds 100.
            EnterDouble(50, 1);
            Assert.True(InProcess.Shows("value_in_double [text \"50\"]"));
            Assert.Contains("<totalMoney>100</totalMoney>", QuitAndReadSave());
        }

        [Fact]
        public void Double_MatchesDoubleTheStake_HistoryShowsLastCards_TakeBanksIt()
        {
            Start();
            // Traced: stake 50 at step 1; the red win doubles it to 100 with 200 offered next and
            // step 2; the black win makes 200 at step 3.
            EnterDouble(50, 5);   // seed 5 draws red, black, ...
            Draw("btn_red_double");
            Assert.True(InProcess.Shows("value_in_double [text \"100\"]"));
            Assert.True(InProcess.Shows("value_double_double [text \"200\"]"));
            Assert.True(InProcess.Shows("value_step_double [text \"2\"]"));
            Draw("btn_black_double");
            Assert.True(InProcess.Shows("value_in_double [text \"200\"]"));
            Assert.True(InProcess.Shows("value_step_double [text \"3\"]"));
            Assert.Equal(new[] { "[sprite karta_krasnaya]", "[sprite karta_chernaya]" }, Cards());
            // The last card is kept apart from the history, which holds only the earlier red.
            Assert.Equal("black", Dbl().lastGeneratedCardName);
            Assert.Equal(new[] { "red" }, Dbl().ListPrevCardsNameDouble);

            LeaveWithTake();
            Assert.Equal(200, ManagerMoneyControl.GetTotalValue());   // 50·2^(3−1)
            Assert.Equal(0, Dbl().askDoubleMoney);
            // Taking banks the 200, clears the stake and sets the step back to 1.
            Assert.Equal(1, Dbl().step);
        }

        [Fact]
        public void Double_MissLosesTheStakeAndLeaves()
        {
            Start();
            EnterDouble(50, 2);   // seed 2 draws black
            // A wrong colour ends the double by itself: the scene returns to main_menu, the stake
            // is lost and nothing is banked.
            Draw("btn_red_double");
            InProcess.RunUntil(() => EngineHost.SceneName == "main_menu", 10);
            Assert.Equal(0, Dbl().askDoubleMoney);
            Assert.Equal(0, ManagerMoneyControl.GetTotalValue());
        }

        [Fact]
        public void Double_HistoryKeepsTheLastFiveCards()
        {
            Start();
            EnterDouble(1, 25);   // seed 25 draws red nine times
            // Seven wins raise the step from 1 to 8; of the seven cards, the last is kept apart
            // and the six before it are cut to five, in names and in card objects alike.
            for (int i = 0; i < 7; i++) Draw("btn_red_double");
            Assert.Equal(8, Dbl().step);
            Assert.Equal(5, Dbl().ListPrevCardsNameDouble.Count);
            Assert.Equal(5, ManagerMoneyControl.ListPrevCardsObjDouble.Count);
            Assert.All(Dbl().ListPrevCardsNameDouble, n => Assert.Equal("red", n));
            LeaveWithTake();
        }

        [Fact]
        public void Shop_GreysWhatTheTotalCantPay_BuyPaysMarksShows_OwnedChosenAgainFree()
        {
            Start();
            // Refusing a 30000 offer banks 30000, the total the price checks below are made
            // against.
            Offer(30000);
            InProcess.Click("btn_no_ask_double");
            EngineHost.RunSeconds(3);
            ManagerGlobaLFunc.Instance.ExitCurrentSceneAndLoadNext("shop", false, true);
            InProcess.RunUntil(() => EngineHost.SceneName == "shop", 5);
            EngineHost.RunSeconds(2);
            // GetInActive true means the frame takes clicks: 25000 fits in 30000, 31000 doesn't.
            Assert.True(Item("frame_submenu_shop_1_0_4").GetInActive());    // 25000
            Assert.False(Item("frame_submenu_shop_2_0_0").GetInActive());   // 31000

            InProcess.Click("CellImageShop_0");   // the pointer on the cell opens its items
            EngineHost.RunSeconds(0.5f);
            InProcess.Click("frame_submenu_shop_0_0_0");   // 11000
            // The field shows 30000 − 11000 = 19000 at once, with no wait.
            Assert.Equal("19000", TotalField());
            // A member of list [0,0] now carries the Sp_Galochka sprite, and a shop_purchase
            // object for item 0_0_0 appears.
            Assert.Contains(ManagerShop.ArraySubMenuLists[0, 0], g => g.GetComponent<SpriteRenderer>()?.sprite == ManagerShop.Sp_Galochka);
            Assert.True(GameObject.Find("shop_purchase_0_0_0") != null);
            // Assert.Equal goes through Vector3.Equals, which compares exactly, not through the
            // tolerant ==.
            Assert.Equal(new Vector3(-3.7f, 2f, 90f), GameObject.Find("shop_purchase_0_0_0").transform.position);
            Assert.False(Item("frame_submenu_shop_1_0_0").GetInActive());   // 21000 > 19000

            InProcess.Click("frame_submenu_shop_0_0_1");   // 12000
            Assert.Equal(7000, ManagerMoneyControl.GetTotalValue());
            Assert.False(Item("frame_submenu_shop_0_0_2").GetInActive());
            // An owned item stays clickable whatever its price: 0_0_0 at 11000 is active with 7000
            // left.
            Assert.True(Item("frame_submenu_shop_0_0_0").GetInActive());    // owned

            // Choosing the owned item again costs nothing, records index 0 as cell 0's last choice
            // and leaves only its shop_purchase object, removing 0_0_1's.
            InProcess.Click("frame_submenu_shop_0_0_0");
            EngineHost.RunSeconds(0.5f);
            Assert.Equal(7000, ManagerMoneyControl.GetTotalValue());
            Assert.Equal(0, ManagerShop.PStrSave_shop.ListLastBuyed[0]);
            Assert.True(GameObject.Find("shop_purchase_0_0_0") != null);
            Assert.True(GameObject.Find("shop_purchase_0_0_1") == null);
            string save = QuitAndReadSave();
            Assert.Contains("<totalMoney>7000</totalMoney>", save);
            // Cell 0's owned flags read true, true, false (items 0 and 1 bought), and the second
            // cell, where nothing was bought, holds −1 as its last choice.
            Assert.Contains("<ListOfShopCells><CellShop><boolean>true</boolean><boolean>true</boolean><boolean>false</boolean>", save);
            Assert.Contains("<ListLastBuyed><int>0</int><int>-1</int>", save);
        }
    }
}
