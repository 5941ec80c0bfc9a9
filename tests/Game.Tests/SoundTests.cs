using System.Reflection;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // ManagerSound as the main menu's buttons, options and music use it: one AudioSource a
    // channel on the persistent AudioSystem (0 the music, 2 the interface sounds).
    public class SoundTests
    {
        static AudioSource Ch(int n) { return GameObject.Find("AudioSystem").GetComponents<AudioSource>()[n]; }

        // ManagerGlobaLFunc.Instance outlives a Boot; it starts the music only on its first scene
        // change, as in a fresh process.
        static void Boot(string player = null)
        {
            typeof(ManagerGlobaLFunc).GetField("b_first_start_bg_music", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(ManagerGlobaLFunc.Instance, false);
            InProcess.Boot(player);
        }

        // The main menu of a new player, its more/less list open.
        static void Menu()
        {
            Boot();
            EngineHost.TypeText("Anna"); EngineHost.RunFrames(5);
            InProcess.Click("btn_ok_enter_player_name");
            EngineHost.RunSeconds(2);
            InProcess.Click("btn_moreless_mm");
            EngineHost.RunSeconds(3);
        }

        [Fact]
        public void ClickSoundStopsAfterItsLength()
        {
            Menu();
            InProcess.Click("btn_opt_mm");       // click_button (0.3 s) on channel 2; Click runs 0.18 s after it
            Assert.True(Ch(2).isPlaying);
            EngineHost.RunSeconds(0.2f);
            Assert.False(Ch(2).isPlaying);
        }

        [Fact]
        public void MutedChannelsStaySilent()
        {
            Menu();
            InProcess.Click("btn_opt_mm");
            EngineHost.RunSeconds(3);
            InProcess.Click("sound_mute_mm_opt");   // effects and ambience muted
            EngineHost.RunSeconds(1);
            InProcess.Click("music_mute_mm_opt");   // its click is not played; the music goes on at volume 0
            Assert.False(Ch(2).isPlaying);
            Assert.True(Ch(0).isPlaying);
            Assert.Equal(0f, Ch(0).volume);
            InProcess.Click("sound_mute_mm_opt");   // unmuted, the click sounds and the music comes back
            InProcess.Click("music_mute_mm_opt");
            Assert.True(Ch(2).isPlaying);
            Assert.True(Ch(0).volume > 0f);
        }

        [Fact]
        public void MusicMovesToTheNextTrackWhenOneEnds()
        {
            Boot("Anna");
            string menu = Ch(0).clip.name;           // the main menu's music, bg01..bg05 in turn
            InProcess.RunUntil(() => Ch(0).clip.name != menu, 150);
            string first = Ch(0).clip.name;          // a track that starts now
            float length = UserDefinedClass.GetBgMusicLength(byte.Parse(first.Substring(2)));
            EngineHost.RunSeconds(length - 1f);
            Assert.Equal(first, Ch(0).clip.name);
            Assert.True(Ch(0).isPlaying);
            EngineHost.RunSeconds(1.5f);
            Assert.NotEqual(first, Ch(0).clip.name);
            Assert.True(Ch(0).isPlaying);
        }
    }
}
