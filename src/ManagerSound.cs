using UnityEngine;

/// <summary>
/// Plays the game's sounds through one AudioSource a channel on the persistent "AudioSystem" object.
/// Channel 0 is the background music, 1 the dialog, 2..5 the effects (2 the interface), 6..10 the
/// ambient loop sounds. sound_play_ctrl runs the end-of-playing timers and the soft stops.
/// </summary>
public static class ManagerSound
{
	public enum En_stream
	{
		FX = 2 // канал звуков эффектов
	}

	public static int DEF_Max_Count_Sound_Channels = 11;
	// First channel of the ambient loop sounds; the channels below it, except 0, are effects.
	private static readonly int DEF_First_Ambient_Channel = 6;

	// Background music runs on across locations, each new track taken in turn from the location's list.
	public static bool bCrossLocationBg = true;

	public static sound_play_ctrl PscriptSoundCtrl;

	private static AudioSource[] BufChannels;

	private static float volumeBgMusic = 0.3f;
	private static float volumeEffects = 0.3f;
	private static float volumeLoops = 0.3f;
	private static bool muteBgMusic = false;
	private static bool muteEffects = false;
	private static bool muteAmbient = false;
	// Share of their volume the other channels keep while a dialog speaks (1 = not muted).
	private static float volumeExceptDlg = 1f;

	// How the last background track ended; the scene's GetNextSpecialBgMusic is asked with it.
	private static En_type_ending_bg typeEndingBg = En_type_ending_bg.end;
	private static bool bSoftStoppingBg = false;
	private static float volumeBgBeforeSoftStop;

	//--- вызывается из sound_play_ctrl.Awake на объекте AudioSystem
	public static void InitSettingAudioSystem(GameObject audioSystemObj)
	{
		PscriptSoundCtrl = audioSystemObj.GetComponent<sound_play_ctrl>();

		BufChannels = new AudioSource[DEF_Max_Count_Sound_Channels];
		for (int ch = 0; ch < DEF_Max_Count_Sound_Channels; ch++)
		{
			BufChannels[ch] = audioSystemObj.AddComponent<AudioSource>();
		}

		// The music starts at the volume read from the save before the player is opened.
		volumeBgMusic = ManagerGlobaLFunc.musicVolume_atStart;
	}

	/// <summary>
	/// Loads Sounds/name and plays it on the channel at the channel's volume: on 2..5 over the sounds
	/// still playing there, elsewhere in place of them. Muted effects are not played; muted music and
	/// ambient play silently, so unmuting brings them back.
	/// </summary>
	public static void PlaySound(string name, int num_ch)
	{
		if (IsEffectChannel(num_ch) && muteEffects)
			return;

		AudioClip clip = Resources.Load("Sounds/" + name, typeof(AudioClip)) as AudioClip;
		if (clip == null)
			return;

		AudioSource source = BufChannels[num_ch];
		source.volume = GetChannelVolume(num_ch);
		if (IsEffectChannel(num_ch) && (num_ch != 1))
		{
			// Effect sounds are not single: a new one sounds over those still playing.
			source.PlayOneShot(clip);
			return;
		}

		PscriptSoundCtrl.StopPlaying((byte) num_ch, false);
		source.Stop();
		source.clip = clip;
		source.Play();

		float length = clip.length;
		if (num_ch == 0)
		{
			typeEndingBg = En_type_ending_bg.end;
			// bgNN: the track's length comes from the music table.
			length = UserDefinedClass.GetBgMusicLength((byte) int.Parse(name.Substring(2)));
		}
		PscriptSoundCtrl.StartPlaying((byte) num_ch, length);
	}

	public static void PlaySound(string name, En_stream stream)
	{
		PlaySound(name, (int) stream);
	}

	/// <summary>
	/// Stops the channel; its end-of-playing callback runs if it was playing.
	/// </summary>
	public static void StopSound(byte num_ch)
	{
		AudioSource source = BufChannels[num_ch];
		bool b_was_playing = source.isPlaying;
		source.Stop();

		if (num_ch == 0)
		{
			typeEndingBg = En_type_ending_bg.stop;
			if (bSoftStoppingBg)
			{
				// The fade lowered the music volume; the player's volume comes back for the next track.
				bSoftStoppingBg = false;
				typeEndingBg = En_type_ending_bg.soft_stop;
				SetVolumeBgMusic(volumeBgBeforeSoftStop);
			}
		}

		PscriptSoundCtrl.StopPlaying(num_ch, b_was_playing);
	}

	public static void StopAllEff_Ambient_Sound()
	{
		for (int ch = 1; ch < DEF_Max_Count_Sound_Channels; ch++)
		{
			StopSound((byte) ch);
		}
	}

	public static void StopAllEff_Ambient_Bg_Sound()
	{
		if (bSoftStoppingBg)
			PscriptSoundCtrl.StopAllSoftStopping();

		StopSound(0);
		StopAllEff_Ambient_Sound();
	}

	/// <summary>
	/// Fades the background music out (sound_play_ctrl lowers the volume by 0.05 every 0.05 s), then
	/// stops it; the scene is asked for the next track with soft_stop.
	/// </summary>
	public static void SoftStopBgMusic()
	{
		if (bSoftStoppingBg || !BufChannels[0].isPlaying)
			return;

		bSoftStoppingBg = true;
		volumeBgBeforeSoftStop = volumeBgMusic;
		PscriptSoundCtrl.StartSoftStoppingBgMusic();
	}

	/// <summary>
	/// Called by sound_play_ctrl when channel 0 ends or is stopped. The scene's GetNextSpecialBgMusic
	/// may name the next track; a track that played to its end is otherwise followed by the next one
	/// of the location's list.
	/// </summary>
	public static void CallBackEndPlayingBgAudio()
	{
		int num_track = -1;

		if (ManagerGlobaLFunc.GetNextSpecialBgMusicHandler != null)
			num_track = ManagerGlobaLFunc.GetNextSpecialBgMusicHandler(typeEndingBg);

		if ((num_track == -1) && (typeEndingBg == En_type_ending_bg.end))
		{
			bool b_play_via_scene;
			string str_bg_diapason = UserDefinedClass.CGetMusicBgDiapazon(ManagerGlobaLFunc.sceneCurName, out b_play_via_scene);
			if (!string.IsNullOrEmpty(str_bg_diapason))
				num_track = int.Parse(str_bg_diapason.Split(' ')[0]);
		}

		if (num_track > 0)
			PlaySound("bg" + num_track.ToString("D2"), 0);
	}

	/// <summary>
	/// While b_mute, every channel but the dialog's plays at volume_part of its volume (0 = silent).
	/// </summary>
	public static void MuteBgAndAllSoundsExceptDlg(bool b_mute, float volume_part)
	{
		volumeExceptDlg = b_mute ? volume_part : 1f;
		ApplyVolumes();
	}

	public static void SetVolumeBgMusic(float volume)
	{
		volumeBgMusic = volume;
		ApplyVolumes();
	}

	public static float GetVolumeBgMusic()
	{
		return volumeBgMusic;
	}

	public static void SetVolumeEffectSounds(float volume)
	{
		volumeEffects = volume;
		ApplyVolumes();
	}

	public static void SetVolumeLoopSounds(float volume)
	{
		volumeLoops = volume;
		ApplyVolumes();
	}

	public static float GetVolumeLoopSounds()
	{
		return volumeLoops;
	}

	public static void SetMuteBgMusic(bool b_mute)
	{
		muteBgMusic = b_mute;
		ApplyVolumes();
	}

	public static void SetMuteEffSounds(bool b_mute)
	{
		muteEffects = b_mute;
		ApplyVolumes();
	}

	public static void SetMuteAmbient(bool b_mute)
	{
		muteAmbient = b_mute;
		ApplyVolumes();
	}

	private static bool IsEffectChannel(int num_ch)
	{
		return (num_ch > 0) && (num_ch < DEF_First_Ambient_Channel);
	}

	private static float GetChannelVolume(int num_ch)
	{
		float volume;
		if (num_ch == 0)
			volume = muteBgMusic ? 0f : volumeBgMusic;
		else if (IsEffectChannel(num_ch))
			volume = muteEffects ? 0f : volumeEffects;
		else
			volume = muteAmbient ? 0f : volumeLoops;

		if (num_ch != 1)
			volume *= volumeExceptDlg;

		return volume;
	}

	private static void ApplyVolumes()
	{
		for (int ch = 0; ch < DEF_Max_Count_Sound_Channels; ch++)
		{
			BufChannels[ch].volume = GetChannelVolume(ch);
		}
	}
}
