using UnityEngine;

/// <summary>
/// Row of the profile submenu holding one player of the save (row numRow, at the height
/// MainMenuGlobClass.BufYPosProfile gives it); a click opens that player. The selected row, the
/// current player's, has its name in ColorSelected.
/// </summary>
public class playerrow_mm_profileClass : MonoBehaviour, IPlayerProfileMove, I3dScaleInitParam
{
	public int numRow;
	// TextMesh with the player's name.
	public GameObject PTextNameObj;
	public Color ColorNormal = Color.white;
	public Color ColorSelected = new Color(1f, 0.8f, 0.2f, 1f);

	Vector3 initial_position;
	bool bSelected;

	void Start()
	{
		Vector3 Pos = transform.position;
		Pos.y = MainMenuGlobClass.BufYPosProfile[numRow];
		transform.position = Pos;
		initial_position = transform.position;

		MainMenuGlobClass.ListPlayersProfile.Add(gameObject);
		gameObject.SetActive(false);
	}

	public void SetInitialParameters(Vector3 CorrectV3)
	{
		transform.position = CorrectV3 + initial_position;
		transform.localScale = Vector3.one;
	}

	public bool GetSelectedPlayerState()
	{
		return bSelected;
	}

	public void SetSelectedPlayerState(bool state)
	{
		bSelected = state;
		PTextNameObj.GetComponent<TextMesh>().color = state ? ColorSelected : ColorNormal;
	}

	public string GetPlayerName()
	{
		return PTextNameObj.GetComponent<TextMesh>().text;
	}

	public void SetPlayerName(string name)
	{
		PTextNameObj.GetComponent<TextMesh>().text = name;
	}

	void OnMouseDown()
	{
		ManagerSound.PlaySound(("click_button"), ManagerSound.En_stream.FX);
		MainMenuGlobClass.OpenPlayerProfile(this);
	}
}
