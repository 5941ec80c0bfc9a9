using System;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using UnityEngine;
using Xunit;
using Xunit.Abstractions;

namespace Game.Tests
{
    public class VideoTests
    {
        readonly ITestOutputHelper o;
        public VideoTests(ITestOutputHelper o) { this.o = o; }

        static void EnterVideo([CallerFilePath] string src = "")
        {
            string save = Path.Combine(Path.GetTempPath(), "h20-save-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(save);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", save);
            EngineHost.Reset();
            EngineHost.SetDataRoot(Path.GetFullPath(Path.Combine(Path.GetDirectoryName(src), "..", "..")));
            Scenes.Register();
            EngineHost.Start("splash_screen");
            EngineHost.RunSeconds(8);
            ManagerGlobaLFunc.Instance.OpenPlayer("Anna");
            ManagerGlobaLFunc.Instance.ExitCurrentSceneAndLoadNext("video", false, true);
        }

        [Fact]
        public void Explore()
        {
            EnterVideo();
            for (int i = 0; i < 40; i++)
            {
                EngineHost.RunSeconds(0.5f);
                o.WriteLine("t=" + Time.time + " scene " + EngineHost.SceneName + " | " + string.Join(" | ", EngineHost.Look()));
            }
            foreach (var e in EngineHost.Exceptions) o.WriteLine(e.ToString());
        }
    }
}
