// The start: a console host that plays the engine's part. It builds each scene the game loads (Scenes.cs),
// starts at splash_screen and takes the player's mouse and keys as typed commands, one a line:
//   click NAME | clickat X Y | rclick | type TEXT | key NAME | wait SECONDS | look | quit
// The game's Debug.Log lines, each scene loaded ("scene: NAME") and what look finds go to standard output.
using System;
using System.Globalization;
using System.IO;
using UnityEngine;

static class Program
{
    const int Settle = 10;   // frames each command runs after its input, so that its effects settle

    static void Main()
    {
        EngineHost.SetDataRoot(FindRoot());
        Scenes.Register();
        EngineHost.Start("splash_screen");
        EngineHost.RunFrames(Settle);
        for (string line; !EngineHost.IsQuit && (line = Console.ReadLine()) != null;) Run(line.Trim());
        if (!EngineHost.IsQuit) Run("quit");
    }

    // The folder holding Program.sln (its Assets folder is the engine's data path), up from the
    // current directory, else from the executable's.
    static string FindRoot()
    {
        foreach (string start in new[] { Directory.GetCurrentDirectory(), AppContext.BaseDirectory })
            for (DirectoryInfo d = new DirectoryInfo(start); d != null; d = d.Parent)
                if (File.Exists(Path.Combine(d.FullName, "Program.sln"))) return d.FullName;
        return Directory.GetCurrentDirectory();
    }

    static void Run(string line)
    {
        int sp = line.IndexOf(' ');
        string cmd = sp < 0 ? line : line.Substring(0, sp), arg = sp < 0 ? "" : line.Substring(sp + 1).Trim();
        switch (cmd)
        {
            case "": return;
            case "click":
                GameObject go = GameObject.Find(arg);
                if (go == null) { Console.WriteLine("no active object " + arg); return; }
                if (!EngineHost.MoveMouseTo(go)) { Console.WriteLine("no camera shows " + arg); return; }
                EngineHost.Frame();
                EngineHost.Click(0);
                break;
            case "clickat":
                string[] xy = arg.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                EngineHost.MoveMouseToWorld(new Vector3(Num(xy[0]), Num(xy[1]), 0f));
                EngineHost.Frame();
                EngineHost.Click(0);
                break;
            case "rclick": EngineHost.Click(1); break;
            case "type": EngineHost.TypeText(arg); break;
            case "key":
                KeyCode key;
                if (!Enum.TryParse(arg, true, out key)) { Console.WriteLine("unknown key " + arg); return; }
                EngineHost.PressKey(key);
                break;
            case "wait": EngineHost.RunSeconds(Num(arg)); return;
            case "look": foreach (string l in EngineHost.Look()) Console.WriteLine("look: " + l); return;
            case "quit": Application.Quit(); EngineHost.Frame(); return;
            default: Console.WriteLine("unknown command: " + line); return;
        }
        EngineHost.RunFrames(Settle);
    }

    static float Num(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }
}
