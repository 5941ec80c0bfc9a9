using UnityEngine;

/// <summary>
/// Window for a new player's name. It opens by itself while the game has no player, or from the
/// profile submenu's new-player button; typed letters go into its text, Backspace takes the last
/// one off, and Return or its OK button makes the player.
/// </summary>
public class gui_enter_player_name : MonoBehaviour
{
	const float Def_time_alpha_blending = 0.3f;

	// The window (a sprite with its text and OK button as children), shown while it is open.
	public GameObject PWindowObj;
	// TextMesh with the name typed so far.
	public GameObject PTextNameObj;

	public En_aBlendState alphaBlendingSt = En_aBlendState.inv_disappear;

	private string playerName = string.Empty;
	private float alphaCur;

	void Awake()
	{
		MainMenuGlobClass.SetReferenceGuiEnterPlayerName(this);
		PWindowObj.SetActive(false);
	}

	public void Open()
	{
		if (alphaBlendingSt != En_aBlendState.inv_disappear)
			return;

		playerName = string.Empty;
		PTextNameObj.GetComponent<TextMesh>().text = playerName;
		PWindowObj.SetActive(true);
		alphaCur = 0f;
		SetAlpha(alphaCur);
		alphaBlendingSt = En_aBlendState.appearing;
	}

	/// <summary>
	/// Makes the typed name the current player (a new one if no player has it) and closes; a new
	/// player then chooses the difficulty. An empty name does nothing.
	/// </summary>
	public void OnOk()
	{
		string name = playerName.Trim();
		if (alphaBlendingSt != En_aBlendState.vis_appear || name.Length == 0)
			return;

		bool bNewPlayer = !MainMenuGlobClass.IsPlayerExist(name);
		ManagerGlobaLFunc.Instance.OpenPlayer(name);
		alphaBlendingSt = En_aBlendState.disappearing;

		MainMenuGlobClass.FillPlayersProfile();
		if (bNewPlayer)
			MainMenuGlobClass.PrepareForOpenSubMenu(MainMenuGlobClass.En_typeSubMenu.difficult);
	}

	void Update()
	{
		switch (alphaBlendingSt)
		{
			case En_aBlendState.inv_disappear:
				if (MainMenuGlobClass.F_need_create_new_player)
					Open();
				break;

			case En_aBlendState.appearing:
				alphaCur += Time.deltaTime / Def_time_alpha_blending;
				if (alphaCur >= 1f)
				{
					alphaCur = 1f;
					alphaBlendingSt = En_aBlendState.vis_appear;
				}
				SetAlpha(alphaCur);
				break;

			case En_aBlendState.vis_appear:
				foreach (char c in Input.inputString)
				{
					if (!char.IsControl(c))
						playerName += c;
				}
				if (Input.GetKeyDown(KeyCode.Backspace) && playerName.Length != 0)
					playerName = playerName.Substring(0, playerName.Length - 1);
				PTextNameObj.GetComponent<TextMesh>().text = playerName;

				if (Input.GetKeyDown(KeyCode.Return))
					OnOk();
				break;

			case En_aBlendState.disappearing:
				alphaCur -= Time.deltaTime / Def_time_alpha_blending;
				if (alphaCur <= 0f)
				{
					alphaCur = 0f;
					alphaBlendingSt = En_aBlendState.inv_disappear;
					PWindowObj.SetActive(false);
				}
				SetAlpha(alphaCur);
				break;
		}
	}

	private void SetAlpha(float alpha)
	{
		SpriteRenderer SpRend = PWindowObj.GetComponent<SpriteRenderer>();
		Color col = SpRend.color;
		col.a = alpha;
		SpRend.color = col;
	}
}
