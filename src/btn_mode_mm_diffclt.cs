using UnityEngine;

/// <summary>
/// A mode button of the difficulty submenu: a click stores its difficulty for the current player.
/// </summary>
public abstract class btn_mode_mm_diffclt : MonoBehaviour, I3dScaleInitParam
{
	protected abstract int DifficultMode { get; }

	Vector3 initial_position;

	// Start comes after every Awake, so the play and arcade buttons have already found this one.
	void Start()
	{
		MainMenuGlobClass.ListDifficult.Add(gameObject);
		initial_position = transform.position;
		gameObject.SetActive(false);
	}

	public void SetInitialParameters(Vector3 CorrectV3)
	{
		transform.position = CorrectV3 + initial_position;
		transform.localScale = Vector3.one;
	}

	void OnMouseDown()
	{
		ManagerSound.PlaySound(("click_button"), ManagerSound.En_stream.FX);
		MainMenuGlobClass.SetDifficultMode(DifficultMode);
	}
}
