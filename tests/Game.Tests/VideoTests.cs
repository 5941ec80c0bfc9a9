using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using static Game.Tests.InProcess;

namespace Game.Tests
{
    // The intro video (scene "video"). Nothing in the game loads it yet: the tests run in process, start at
    // splash_screen, make a player at the main menu, then enter the video by the public call the larger
    // program would make, and watch it with Look and the mouse.
    public class VideoTests
    {
        const float Frame = 1f / 60f;

        // Enters the video as the larger program would; returns the time the movie starts (VideoClass.Start runs
        // on the frame after the load).
        static float EnterVideo()
        {
            Boot("Anna");
            ManagerGlobaLFunc.Instance.ExitCurrentSceneAndLoadNext("video", false, true);
            RunUntil(() => EngineHost.SceneName == "video", 5f);
            return Time.time + Frame;
        }

        static string Text(string name)
        {
            string line = EngineHost.Look().FirstOrDefault(l => l.StartsWith(name + " [text \""));
            return line == null ? null : line.Substring(name.Length + 8, line.Length - name.Length - 10);
        }

        [Fact]
        public void SubtitlesAppearAndGoAtTheirTimesWithTheirTexts()
        {
            float t0 = EnterVideo();
            // Each change of what the subtitle strip shows: seconds into the movie, "line 1|line 2" or "" (gone).
            var seen = new List<Tuple<float, string>>();
            string shown = "";
            while (EngineHost.SceneName == "video" && Time.time - t0 < 15f)
            {
                EngineHost.Frame();
                string now = Shows("BgSubtitleVideo") ? Text("TextSubTitle") + "|" + Text("TextSubTitle2") : "";
                if (now != shown) seen.Add(Tuple.Create(Time.time - t0, shown = now));
            }
            const string p0 = "Давным-давно на холме стоял пустой город.", p1 = "Ты построишь его заново, дом за домом.",
                p2 = "Каждый уровень — новый дом: клади блоки на поле, собирай полные линии, и город на холме снова оживёт.";
            // Fades (0.5 s) add to the XML's times: phraze0 1000–4000 ms shows 1.0–5.0 s, phraze1 (gap 1 s) 6.0–10.0,
            // phraze2 (gap 1 s, 2 s shown) 11.0–14.0; the long phraze2 wraps onto the second line.
            float[] times = { 1f, 5f, 6f, 10f, 11f, 14f };
            Assert.Equal(6, seen.Count);
            for (int i = 0; i < 6; i++) Assert.InRange(seen[i].Item1, times[i] - Frame, times[i] + 2 * Frame);
            Assert.Equal(" " + p0 + "|", seen[0].Item2);
            Assert.Equal(" " + p1 + "|", seen[2].Item2);
            string[] lines = seen[4].Item2.Split('|');
            Assert.NotEqual("", lines[1]);
            Assert.Equal(" " + p2, lines[0] + lines[1]);
            Assert.True(seen[1].Item2 == "" && seen[3].Item2 == "" && seen[5].Item2 == "");
        }

        [Fact]
        public void CentredSubtitleStaysCentredOnAScreenOfAnotherHeight()
        {
            EnterVideo();
            Screen.SetResolution(1366, 600, false);      // before VideoClass.Start reads the subtitles
            EngineHost.RunSeconds(2f);                   // phraze0 (vertPosition 1) shows from 1 s
            Assert.True(Shows("BgSubtitleVideo"));
            Assert.Equal(0f, GameObject.Find("BgSubtitleVideo").transform.position.y);
        }

        [Fact]
        public void SkipAfterThreeSecondsEndsTheVideoAsItsOwnEndDoes()
        {
            float t0 = EnterVideo();
            GameObject quad = GameObject.Find("VideoQuadScr");
            EngineHost.RunSeconds(2f);
            float fullHeight = quad.transform.localScale.y;
            Click("Btn_skip_video");     // at 2 s the button is inactive
            EngineHost.RunSeconds(0.5f);
            Assert.True(Shows("VideoQuadScr") && !Shows("FadeVideo"));
            RunUntil(() => Time.time - t0 > 3.1f, 2f);
            Click("Btn_skip_video");     // usable from 3 s: the close begins
            Assert.True(Shows("FadeVideo") && quad.transform.localScale.y < fullHeight);
            RunUntil(() => EngineHost.SceneName != "video", 1f);
            Assert.InRange(Time.time - t0, 3.1f, 4f);

            // Left alone, the 15 s movie ends by itself the same way.
            t0 = EnterVideo();
            RunUntil(() => Time.time > t0 && Shows("FadeVideo"), 16f);
            Assert.InRange(Time.time - t0, 15f - Frame, 15f + 2 * Frame);
            Assert.False(GameObject.Find("Btn_skip_video").GetComponent<buttonfont_chang_img_behav>().GetInActive());
            RunUntil(() => EngineHost.SceneName != "video", 1f);
        }

        [Fact]
        public void AfterTheVideoTheGameGoesToScene11()
        {
            EnterVideo();
            Assert.Equal("video", ManagerGlobaLFunc.Instance.sceneNextName);
            RunUntil(() => EngineHost.SceneName != "video", 17f);
            EngineHost.RunSeconds(1f);
            Assert.Equal("scene11", EngineHost.SceneName);
            Assert.Equal("video", ManagerGlobaLFunc.scenePrevName);
            Assert.True(Shows("bgnd_scene11"));
        }
    }
}
