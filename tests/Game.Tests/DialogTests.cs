using System.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // Dialog phrases, rejection messages and the end-of-minigame text, through their callers
    // (interface_camera's clicks, the double's buttons), in process after the real start.
    public class DialogTests
    {
        static void ClickAt(float x, float y) { EngineHost.MoveMouse(x, y); EngineHost.Frame(); EngineHost.Click(0); }

        [Fact]
        public void TwoPhraseDialogAdvancesByClickToItsEnd()
        {
            InProcess.Boot("Anna");
            ManagerDialog.OpenDialog("dlg_hello_1");
            InProcess.RunUntil(() => ManagerDialog.F_opened, 2);
            Assert.True(InProcess.Shows("Привет! Я Майк"));

            ClickAt(683, 600);   // interface_camera: a click on the opened dialog moves on
            InProcess.RunUntil(() => ManagerDialog.F_opened, 2);
            Assert.True(InProcess.Shows("Клади блоки на поле"));
            Assert.False(InProcess.Shows("Привет! Я Майк"));
            Assert.Null(ManagerDialog.NextDlgTagToOpen);

            ClickAt(683, 600);   // the last phrase: the click closes the dialog
            EngineHost.RunSeconds(1);
            Assert.False(InProcess.Shows("dialog_frame"));
            Assert.False(ManagerDialog.F_opened || ManagerDialog.F_opening || ManagerDialog.F_closing);
            Assert.Empty(EngineHost.Exceptions);
        }

        [Fact]
        public void RejectionClosesOnClick()
        {
            InProcess.Boot("Anna");
            EngineHost.MoveMouse(683, 384); EngineHost.Frame();
            ManagerDialog.OpenRejection("dummy02", 10f);
            EngineHost.RunFrames(2);
            Assert.True(InProcess.Shows("bg_reject"));
            Assert.True(InProcess.Shows("Так не получится."));

            ClickAt(200, 700);
            EngineHost.RunSeconds(0.5f);
            Assert.False(InProcess.Shows("bg_reject"));
            Assert.False(InProcess.Shows("Так не получится."));
            Assert.Empty(EngineHost.Exceptions);
        }

        // The double entered from its offer (ManagerMoneyControl.SetAskDoubleValue, the "Key_AskDouble" render
        // menu, its yes button), as the economy tests do.
        internal static void EnterDouble()
        {
            InProcess.Boot("Anna");
            ManagerMoneyControl.SetAskDoubleValue(100);
            ManagerRenderMenuClass.OpenRenderMenu("Key_AskDouble");
            EngineHost.RunSeconds(1);
            InProcess.Click("btn_yes_ask_double");
            InProcess.RunUntil(() => EngineHost.SceneName == "double", 5);
            EngineHost.RunSeconds(2);
        }

        [Fact]
        public void DoubleWinTitleReachesSceneHandler()
        {
            EnterDouble();
            Assert.Equal("1", GameObject.Find("value_step_double").GetComponent<TextMesh>().text);

            // The card drawn is red when Random.value >= 0.5 (ManagerMoneyControl.GenerateCardInDeckDouble).
            Random.InitState(7);
            bool red = Random.value >= 0.5f;
            Random.InitState(7);
            InProcess.Click(red ? "btn_red_double" : "btn_black_double");
            InProcess.RunUntil(() => ManagerDialog.IsActiveEndOfMinigameWithEffect(), 3);
            InProcess.RunUntil(() => InProcess.Shows("Вы выиграли!"), 3);
            InProcess.RunUntil(() => !ManagerDialog.IsActiveEndOfMinigameWithEffect(), 6);
            EngineHost.RunFrames(2);

            // bg_double_class.OnEndShowTitleEndMinigame took the win text: the next step and its stakes.
            Assert.Equal("2", GameObject.Find("value_step_double").GetComponent<TextMesh>().text);
            Assert.Equal("200", GameObject.Find("value_in_double").GetComponent<TextMesh>().text);
            Assert.Equal("400", GameObject.Find("value_double_double").GetComponent<TextMesh>().text);
            Assert.Equal("double", EngineHost.SceneName);
            Assert.Empty(EngineHost.Exceptions);
        }
    }
}
