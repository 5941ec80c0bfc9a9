using System;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using UnityEngine;

namespace Game.Tests
{
    // Drives the game in the test's own process through the host's scene builders, for the jobs
    // that a larger program enters by a public call rather than a typed command. Each Boot starts
    // over from the first scene with a fresh save folder.
    public static class InProcess
    {
        public static string SaveRoot;

        // From the start to the main menu; with a player name, that player is made and opened.
        public static void Boot(string player = null)
        {
            SaveRoot = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(SaveRoot, "cfg"));
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(SaveRoot, "cfg"));
            EngineHost.Reset();
            EngineHost.SetDataRoot(Root());
            UnityEngine.Random.InitState(1);
            Scenes.Register();
            EngineHost.Start("splash_screen");
            RunUntil(() => EngineHost.SceneName == "main_menu", 30);
            EngineHost.RunSeconds(2);
            if (player != null) { ManagerGlobaLFunc.Instance.OpenPlayer(player); EngineHost.RunSeconds(1); }
        }

        // From the start to the main menu, a player made there as a player does: a name typed into
        // the name window, then a difficulty chosen.
        public static void BootNewPlayer()
        {
            Boot();
            EngineHost.TypeText("Anna");
            EngineHost.RunFrames(10);
            Click("btn_ok_enter_player_name");
            EngineHost.RunSeconds(1);
            Click("btn_normal_mode_mm_diffclt");
            EngineHost.RunSeconds(1);
        }

        // The repository root (its Assets folder is the engine's data path), from this file's place.
        internal static string Root([CallerFilePath] string f = "") { return Path.GetFullPath(Path.Combine(Path.GetDirectoryName(f), "..", "..")); }

        public static void RunUntil(Func<bool> done, float seconds)
        {
            for (int i = 0; i < seconds * 60 && !done(); i++) EngineHost.Frame();
            if (!done()) throw new Exception("not reached in " + seconds + " s; scene " + EngineHost.SceneName);
        }

        public static void Click(string name)
        {
            GameObject go = GameObject.Find(name);
            if (go == null) throw new Exception("no active object " + name);
            EngineHost.MoveMouseTo(go);
            EngineHost.Frame();
            EngineHost.Click(0);
            EngineHost.RunFrames(10);
        }

        public static bool Shows(string text) { return EngineHost.Look().Any(l => l.Contains(text)); }
    }
}
