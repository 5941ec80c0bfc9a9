/*
 * Starts the host with dotnet in a separate process, sends it commands on standard input one per
 * line, and collects what it printed. The save folder belongs to the instance, so a second HostRun
 * given the first one's SaveRoot sees the save left by the first run.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
    // Runs the program as a player does: the host in its own process, with its own save folder,
    // fed typed commands; returns what it printed.
    public class HostRun
    {
        public readonly string SaveRoot;
        public string Output = "";

        public HostRun(string saveRoot = null)
        {
            // Without a root, a fresh unique folder under the temp path is used, so runs do not
            // share saves.
            SaveRoot = saveRoot ?? Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(SaveRoot, "cfg"));
        }

        public string SaveFile
        {
            get
            {
                // the game writes its Windows path (ApplicationData\TalmeLor\...), one file name here
                string[] files = Directory.GetFiles(SaveRoot, "*gamesave.sav", SearchOption.AllDirectories);
                // Empty string while nothing has been saved yet.
                return files.Length > 0 ? File.ReadAllText(files[0]) : "";
            }
        }

        public string Run(params string[] commands)
        {
            string dll = Path.Combine(AppContext.BaseDirectory, "Host.dll");
            var psi = new ProcessStartInfo("dotnet", "\"" + dll + "\"")
            {
                RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true,
                UseShellExecute = false, WorkingDirectory = InProcess.Root()
            };
            psi.Environment["XDG_CONFIG_HOME"] = Path.Combine(SaveRoot, "cfg");
            psi.Environment["HOME"] = SaveRoot;
            using (Process p = Process.Start(psi))
            {
                // Both streams are drained asynchronously before any input is written, so a full
                // output pipe cannot stall the host while the test is still writing commands.
                var err = p.StandardError.ReadToEndAsync();
                var outp = p.StandardOutput.ReadToEndAsync();
                foreach (string c in commands) p.StandardInput.WriteLine(c);
                // Closing input marks the end of the command list for the host.
                p.StandardInput.Close();
                Assert.True(p.WaitForExit(120000), "host did not end");
                Output = outp.Result + err.Result;
            }
            return Output;
        }
    }
}
