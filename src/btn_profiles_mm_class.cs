using UnityEngine;

/// <summary>
/// Buttons of the profile submenu and of its two windows, told apart by object name as
/// subbg_for_rend_menu_class does. New player and delete player belong to the submenu; ok, yes and
/// no are children of their window. Captions are text_on_btns_profiles_mm children.
/// </summary>
public class btn_profiles_mm_class : MonoBehaviour, I3dScaleInitParam
{
	Vector3 initial_position;

	void Start()
	{
		initial_position = transform.position;

		if (gameObject.name == "btn_new_player_mm_profile" || gameObject.name == "btn_delete_player_mm_profile")
		{
			MainMenuGlobClass.ListProfile.Add(gameObject);
			gameObject.SetActive(false);
		}
	}

	public void SetInitialParameters(Vector3 CorrectV3)
	{
		transform.position = CorrectV3 + initial_position;
		transform.localScale = Vector3.one;
	}

	void OnMouseDown()
	{
		ManagerSound.PlaySound(("click_button"), ManagerSound.En_stream.FX);

		switch (gameObject.name)
		{
			case "btn_new_player_mm_profile":
				// No more players than the submenu has rows.
				if (ManagerGlobaLFunc.Instance.GetPlayersCount() < MainMenuGlobClass.DEF_count_player_profile)
					MainMenuGlobClass.Pgui_enter_player_name.Open();
				break;
			case "btn_delete_player_mm_profile":
				MainMenuGlobClass.ScriptBgDeleteProfile.Open();
				break;
			case "btn_ok_enter_player_name":
				MainMenuGlobClass.Pgui_enter_player_name.OnOk();
				break;
			case "btn_yes_delete_profile_mm":
				MainMenuGlobClass.ScriptBgDeleteProfile.Close(true);
				break;
			case "btn_no_delete_profile_mm":
				MainMenuGlobClass.ScriptBgDeleteProfile.Close(false);
				break;
		}
	}
}
