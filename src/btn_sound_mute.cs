using UnityEngine;

/// <summary>
/// Sound control of the options submenu (kept across scenes): a click on it mutes or unmutes the
/// sounds, effects and ambience alike; a click on its slider sets their volume. The values go to
/// ManagerSound and into the player's StructThrowScenes, which the save keeps.
/// </summary>
public class btn_sound_mute : MonoBehaviour, I3dScaleInitParam
{
	// Mark shown while the sounds are muted.
	public GameObject PCheckObj;
	// Slider bar (0 at its left end, 1 at its right end) and its pointer, a child of the bar.
	public GameObject PSliderObj;
	public GameObject PPointerObj;

	Vector3 initial_position;

	void Awake()
	{
		initial_position = transform.position;
		MainMenuGlobClass.ListOptions.Add(gameObject);
		DontDestroyOnLoad(gameObject);
	}

	public void SetInitialParameters(Vector3 CorrectV3)
	{
		transform.position = CorrectV3 + initial_position;
		transform.localScale = Vector3.one;
	}

	public void SetSoundSlidersBeforeOpen()
	{
		PCheckObj.SetActive(ManagerGlobaLFunc.PStrCurThrowScenes.soundMuting);
		MainMenuGlobClass.SetSliderPointer(PSliderObj, PPointerObj, ManagerGlobaLFunc.PStrCurThrowScenes.soundVolume);
	}

	void OnMouseDown()
	{
		ManagerSound.PlaySound(("click_button"), ManagerSound.En_stream.FX);

		bool bMute = !ManagerGlobaLFunc.PStrCurThrowScenes.soundMuting;
		ManagerGlobaLFunc.PStrCurThrowScenes.soundMuting = bMute;
		ManagerGlobaLFunc.PStrCurThrowScenes.ambientMuting = bMute;
		ManagerSound.SetMuteEffSounds(bMute);
		ManagerSound.SetMuteAmbient(bMute);
		PCheckObj.SetActive(bMute);
	}

	void Update()
	{
		float volume;
		if (MainMenuGlobClass.GetSliderClick(PSliderObj, out volume))
		{
			// the sounds are effects and ambience alike, as the mute above
			ManagerGlobaLFunc.PStrCurThrowScenes.soundVolume = volume;
			ManagerGlobaLFunc.PStrCurThrowScenes.ambientVolume = volume;
			ManagerSound.SetVolumeEffectSounds(volume);
			ManagerSound.SetVolumeLoopSounds(volume);
			MainMenuGlobClass.SetSliderPointer(PSliderObj, PPointerObj, volume);
		}
	}
}
