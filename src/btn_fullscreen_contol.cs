using UnityEngine;

/// <summary>
/// Fullscreen control of the options submenu (kept across scenes): a click switches between
/// fullscreen and window through the game's own resolution setting, and stores the choice in the
/// player's StructThrowScenes, which the start-up reads.
/// </summary>
public class btn_fullscreen_contol : MonoBehaviour, I3dScaleInitParam
{
	// Mark shown while in fullscreen.
	public GameObject PCheckObj;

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

	public void SetFullScreenBeforeOpen()
	{
		PCheckObj.SetActive(ManagerGlobaLFunc.PStrCurThrowScenes.fullScreen);
	}

	void OnMouseDown()
	{
		ManagerSound.PlaySound(("click_button"), ManagerSound.En_stream.FX);

		bool bFullScreen = !ManagerGlobaLFunc.PStrCurThrowScenes.fullScreen;
		ManagerGlobaLFunc.PStrCurThrowScenes.fullScreen = bFullScreen;
		PCheckObj.SetActive(bFullScreen);
		ManagerGlobaLFunc.InitGameResolutionOnStart(Camera.main, false, bFullScreen);
	}
}
