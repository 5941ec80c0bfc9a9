using System;
using System.Linq;
using UnityEngine;
using Xunit;
using Xunit.Abstractions;

namespace Game.Tests
{
    public class SoundTests
    {
        readonly ITestOutputHelper o;
        public SoundTests(ITestOutputHelper o) { this.o = o; }

        static AudioSource Ch(int n) { return GameObject.Find("AudioSystem").GetComponents<AudioSource>()[n]; }

        [Fact]
        public void Explore()
        {
            InProcess.Boot();
            EngineHost.TypeText("Anna"); EngineHost.RunFrames(5);
            InProcess.Click("btn_ok_enter_player_name");
            EngineHost.RunSeconds(2);
            foreach (var l in EngineHost.Look()) o.WriteLine(l);
            InProcess.Click("btn_moreless_mm");
            EngineHost.RunSeconds(3);
            o.WriteLine("---- ch2 " + Ch(2).isPlaying);
            foreach (var l in EngineHost.Look()) o.WriteLine(l);
            foreach (var e in EngineHost.Exceptions) o.WriteLine(e.ToString());
        }
    }
}
