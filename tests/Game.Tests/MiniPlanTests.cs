using UnityEngine;
using Xunit;
using static Make;

namespace Game.Tests
{
    // A location's own script, as each game scene has one (it registers the scene's handlers).
    public class MpTestScene : sceneTemplateClass
    {
        void Awake() { ManagerGlobaLFunc.RegisterSceneOnLoad(this); }
        public override bool HelpHintPressing() { return false; }
    }

    // Counts the clicks that reach an object of the main scene.
    public class MpTestClicks : MonoBehaviour
    {
        public int count;
        void OnMouseDown() { count++; }
    }

    // The mini plans (close-up views) of ManagerMiniPlan.
    public class MiniPlanTests
    {
        [Fact]
        public void PersistPassesToTheMainMenuWithTheMiniPlanCameraSet()
        {
            InProcess.Boot();
            Assert.Equal("main_menu", EngineHost.SceneName);
            Camera cam = GameObject.Find("MiniPlanCamera").GetComponent<Camera>();
            Assert.Same(cam, ManagerMiniPlan.CamMiniPlan);
            Assert.Same(cam, ManagerGlobaLFunc.PMiniplanCamera);
        }

        [Fact]
        public void MiniPlanOpensLocksTheSceneAndClosesOnAClickOutsideItsFrame()
        {
            InProcess.Boot("Anna");
            // a location with a door and mini plan 0 (Tag_mp1): its frame and an object on it
            EngineHost.RegisterScene("mp_test", () =>
            {
                Obj("Main Camera", 0f, 0f, -10f, tag: "MainCamera").Cam(0f);
                Obj("bg_mp_test", 0f, 0f, 10f).Sprite("Images/Interface/fade").With<MpTestScene>();
                Obj("door", 3f, 0f, 9f).Sprite("Images/Interface/fade", box: true).With<MpTestClicks>();
                Obj("mp_frame", 0f, 0f, 5f, layer: "MiniPlan", tag: "Tag_mp1").Sprite("Images/Interface/fade", box: true);
                Obj("mp_key", 0f, 0f, 4f, layer: "MiniPlan", tag: "Tag_mp1").Sprite("Images/Interface/fade");
            });
            ManagerGlobaLFunc.Instance.ExitCurrentSceneAndLoadNext("mp_test", false, true);
            InProcess.RunUntil(() => EngineHost.SceneName == "mp_test", 10);
            EngineHost.RunSeconds(3);
            MpTestClicks door = GameObject.Find("door").GetComponent<MpTestClicks>();
            Assert.False(InProcess.Shows("mp_frame"));
            Assert.Equal(-1, ManagerMiniPlan.GetOpenedMiniplanNumber());
            InProcess.Click("door");
            Assert.Equal(1, door.count);

            ManagerMiniPlan.OpenMiniPlan(0);          // fade and camera, 0.5 s each
            EngineHost.RunSeconds(1.2f);
            Assert.Equal(0, ManagerMiniPlan.GetOpenedMiniplanNumber());
            Assert.False(ManagerMiniPlan.bOpening);
            Assert.True(InProcess.Shows("mp_frame") && InProcess.Shows("mp_key"));

            InProcess.Click("door");                  // locked, and outside the frame: closes the plan
            Assert.Equal(1, door.count);
            EngineHost.RunSeconds(1.2f);
            Assert.Equal(-1, ManagerMiniPlan.GetOpenedMiniplanNumber());
            Assert.False(InProcess.Shows("mp_frame") || InProcess.Shows("mp_key"));
            InProcess.Click("door");
            Assert.Equal(2, door.count);
            Assert.Empty(EngineHost.Exceptions);
        }
    }
}
