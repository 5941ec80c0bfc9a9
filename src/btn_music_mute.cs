using UnityEngine;

/// <summary>
/// Music control of the options submenu (kept across scenes): a click on it mutes or unmutes the
/// background music, a click on its slider sets its volume. The values go to ManagerSound and into
/// the player's StructThrowScenes, which the save keeps.
/// </summary>
public class btn_music_mute : MonoBehaviour, I3dScaleInitParam
{
	// Mark shown while the music is muted.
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

	public void SetMusicSlidersBeforeOpen()
	{
		PCheckObj.SetActive(ManagerGlobaLFunc.PStrCurThrowScenes.musicMuting);
		MainMenuGlobClass.SetSliderPointer(PSliderObj, PPointerObj, ManagerGlobaLFunc.PStrCurThrowScenes.musicVolume);
	}

	void OnMouseDown()
	{
		ManagerSound.PlaySound(("click_button"), ManagerSound.En_stream.FX);

		bool bMute = !ManagerGlobaLFunc.PStrCurThrowScenes.musicMuting;
		ManagerGlobaLFunc.PStrCurThrowScenes.musicMuting = bMute;
		ManagerSound.SetMuteBgMusic(bMute);
		PCheckObj.SetActive(bMute);
	}

	void Update()
	{
		float volume;
		if (MainMenuGlobClass.GetSliderClick(PSliderObj, out volume))
		{
			ManagerGlobaLFunc.PStrCurThrowScenes.musicVolume = volume;
			ManagerSound.SetVolumeBgMusic(volume);
			MainMenuGlobClass.SetSliderPointer(PSliderObj, PPointerObj, volume);
		}
	}
}
