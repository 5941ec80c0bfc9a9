using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// What the main menu's pieces share: the submenus (profile, options, difficulty, credits), which
/// open and close over 36 frames through the white increment and decrement panels, the buttons of
/// the more/less chain, the font templates, and the player profiles with their windows.
/// </summary>
public static class MainMenuGlobClass
{
	public enum En_typeSubMenu
	{
		empty = 0,
		profile,
		options,
		difficult,
		credits
	};

	/// <summary>
	/// Render-menu key of each submenu, by En_typeSubMenu; empty has none.
	/// </summary>
	public static string[] BufNameSubMenu = { string.Empty, "Key_ProfileMenu", "Key_OptionsMenu", "Key_DifficultMenu", "Key_CreditsMenu" };

	public const int DEF_count_player_profile = 5;
	// Heights of the profile rows, top first, one step of playername_mm_profileClass (0.55) apart.
	public static float[] BufYPosProfile = { 1.1f, 0.55f, 0f, -0.55f, -1.1f };

	public static En_typeSubMenu CurOpenSubMenu = En_typeSubMenu.empty;
	public static bool F_need_create_new_player = false;

	//--- 3d scale of the submenus: the frame counter and steps the white panels share
	public static bool F_3d_scale_Increase_active = false;
	public static bool F_3d_scale_Decrease_active = false;
	public static int counterFrames_3d_scale = 0;
	public static float delta_scale3d_y = 0f;
	public static float delta_scale3d_koef_y = 0f;
	public static Vector3 CorrectionMenuPosV3 = Vector3.zero;
	public static Bounds init_bound_white_increment;

	// Made here, so they exist before the first Awake of the main menu.
	public static List<GameObject> ListCredits = new List<GameObject>();
	public static List<GameObject> ListDifficult = new List<GameObject>();
	public static List<GameObject> ListProfile = new List<GameObject>();
	public static List<GameObject> ListPlayersProfile = new List<GameObject>();
	public static List<GameObject> ListOptions = new List<GameObject>();
	public static List<GameObject> ListIncrease = new List<GameObject>();
	public static List<GameObject> ListDecrease = new List<GameObject>();

	public static GameObject PObjwhite_increment;
	public static GameObject PObjwhite_decrement;
	public static GameObject PObjblack_decrement;

	public static GameObject PBtnProfileObj;
	public static GameObject PBtnOptionsObj;
	public static GameObject PBtnDifficultObj;
	public static GameObject PBtnExitObj;
	public static GameObject PBtnCreditsObj;
	public static GameObject PBtnAchievementObj;
	public static Animator PAnimatorBtnProfileObj;
	public static Animator PAnimatorBtnOptionsObj;
	public static Animator PAnimatorBtnDifficultObj;
	public static Animator PAnimatorBtnExitObj;
	public static Animator PAnimatorBtnCreditsObj;
	public static Animator PAnimatorBtnAchievementObj;

	public static GameObject PFontBtnMenuTeplateObj;
	public static GameObject PFontArialTeplateObj;
	public static GameObject PFontGeorgiaTeplateObj;

	public static GameObject PText1BgDeleteProfileObj;
	public static GameObject PText2BgDeleteProfileObj;
	public static gui_enter_player_name Pgui_enter_player_name;
	public static bg_delete_profile_mm_class ScriptBgDeleteProfile;

	/// <summary>
	/// Runs once, on the first level load (persist), while the white increment panel is still shown
	/// at full size: its bounds are the submenu area.
	/// </summary>
	public static void InitMainMenuGlob()
	{
		CurOpenSubMenu = En_typeSubMenu.empty;
		F_3d_scale_Increase_active = false;
		F_3d_scale_Decrease_active = false;
		counterFrames_3d_scale = 0;
		init_bound_white_increment = PObjwhite_increment.GetComponent<Renderer>().bounds;
	}

	#region References
	public static void SetReferenceWhiteIncrement(GameObject gObj)
	{
		PObjwhite_increment = gObj;
	}

	public static void SetReferenceWhiteDecrement(GameObject gObj)
	{
		PObjwhite_decrement = gObj;
	}

	public static void SetReferenceBlackDecrement(GameObject gObj)
	{
		PObjblack_decrement = gObj;
	}

	public static void SetReferenceFontBtnMenuTeplateObj(GameObject gObj)
	{
		PFontBtnMenuTeplateObj = gObj;
	}

	public static void SetReferenceFontArialTeplateObj(GameObject gObj)
	{
		PFontArialTeplateObj = gObj;
	}

	public static void SetReferenceFontGeorgiaTeplateObj(GameObject gObj)
	{
		PFontGeorgiaTeplateObj = gObj;
	}

	public static void SetReference_text1bg_delete_profile(GameObject gObj)
	{
		PText1BgDeleteProfileObj = gObj;
	}

	public static void SetReference_text2bg_delete_profile(GameObject gObj)
	{
		PText2BgDeleteProfileObj = gObj;
	}

	public static void SetReferenceGuiEnterPlayerName(gui_enter_player_name PScript)
	{
		Pgui_enter_player_name = PScript;
	}

	public static void SetReferenceBgDeleteProfile(bg_delete_profile_mm_class PScript)
	{
		ScriptBgDeleteProfile = PScript;
	}

	/// <summary>
	/// The more/less button registers in its Start: the buttons it shows and hides are found here
	/// (the four with a control by that control, credits and achievement by name) and hidden one
	/// frame later, once they have run their own Start.
	/// </summary>
	public static void SetReferenceBtnMoreLessObj(GameObject gObj)
	{
		PBtnProfileObj = FindObjByType(typeof(btn_profile_control));
		PBtnOptionsObj = FindObjByType(typeof(btn_options_control));
		PBtnDifficultObj = FindObjByType(typeof(btn_difficult_control));
		PBtnExitObj = FindObjByType(typeof(btn_exit_control));
		PBtnCreditsObj = GameObject.Find("btn_credits_mm");
		PBtnAchievementObj = GameObject.Find("btn_achievement_mm");

		PAnimatorBtnProfileObj = PBtnProfileObj.GetComponent<Animator>();
		PAnimatorBtnOptionsObj = PBtnOptionsObj.GetComponent<Animator>();
		PAnimatorBtnDifficultObj = PBtnDifficultObj.GetComponent<Animator>();
		PAnimatorBtnExitObj = PBtnExitObj.GetComponent<Animator>();
		PAnimatorBtnCreditsObj = PBtnCreditsObj.GetComponent<Animator>();
		PAnimatorBtnAchievementObj = PBtnAchievementObj.GetComponent<Animator>();

		gObj.GetComponent<btn_moreless_control>().StartCoroutine(HideMoreButtons());
	}

	static IEnumerator HideMoreButtons()
	{
		yield return null;
		PBtnProfileObj.SetActive(false);
		PBtnOptionsObj.SetActive(false);
		PBtnDifficultObj.SetActive(false);
		PBtnExitObj.SetActive(false);
		PBtnCreditsObj.SetActive(false);
		PBtnAchievementObj.SetActive(false);
	}

	static GameObject FindObjByType(System.Type type)
	{
		Object[] BufObj = Object.FindObjectsOfType(type);
		return ((Component)BufObj[0]).gameObject;
	}
	#endregion

	#region Submenus
	/// <summary>
	/// Closes the open submenu and opens typeSubMenu (empty only closes). The closing items shrink
	/// with the white decrement panel, the new ones show when the white increment panel has grown;
	/// the coroutine of the panel that runs counts the 36 frames, and the mouse is locked until then.
	/// </summary>
	public static void PrepareForOpenSubMenu(En_typeSubMenu typeSubMenu)
	{
		if (typeSubMenu == CurOpenSubMenu)
			return;

		ListIncrease.Clear();
		ListDecrease.Clear();
		counterFrames_3d_scale = 0;

		if (CurOpenSubMenu != En_typeSubMenu.empty)
		{
			ListDecrease.AddRange(GetListSubMenu(CurOpenSubMenu));

			PObjwhite_decrement.SetActive(true);
			PObjwhite_decrement.GetComponent<white_decrement_menuClass>().SetInitialParameters(CorrectionMenuPosV3);
			SetSpriteAlpha(PObjwhite_decrement, 0f);
			PObjblack_decrement.SetActive(true);
			PObjblack_decrement.GetComponent<black_decrement_menuClass>().SetInitialParameters(CorrectionMenuPosV3);
			SetSpriteAlpha(PObjblack_decrement, 0f);

			foreach (GameObject Obj in ListDecrease)
				Obj.transform.parent = PObjwhite_decrement.transform;

			F_3d_scale_Decrease_active = true;
			// Both decrement panels go when the shrinking has ended.
			PObjblack_decrement.GetComponent<black_decrement_menuClass>().StartCoroutine(HideDecrementAfterScale());

			if (typeSubMenu == En_typeSubMenu.empty && ManagerRenderMenuClass.GetOpenedKeyMenu() == BufNameSubMenu[(int)CurOpenSubMenu])
				ManagerRenderMenuClass.CloseRenderMenu();
		}

		if (typeSubMenu != En_typeSubMenu.empty)
		{
			if (typeSubMenu == En_typeSubMenu.profile)
				FillPlayersProfile();

			ListIncrease.AddRange(GetListSubMenu(typeSubMenu));
			foreach (GameObject Obj in ListIncrease)
				SetInitialParametersOfObj(Obj);

			PObjwhite_increment.SetActive(true);
			PObjwhite_increment.GetComponent<white_increment_menuClass>().SetInitialParameters(CorrectionMenuPosV3);
			SetSpriteAlpha(PObjwhite_increment, 0f);
			ManagerGlobaLFunc.PMenuCamera.gameObject.SetActive(true);

			F_3d_scale_Increase_active = true;
		}

		CurOpenSubMenu = typeSubMenu;
		ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.full);

		if (F_3d_scale_Increase_active)
			PObjwhite_increment.GetComponent<white_increment_menuClass>().StartCoroutine(
				PObjwhite_increment.GetComponent<white_increment_menuClass>().IncCounterFrames3dScale());
		else
			PObjwhite_decrement.GetComponent<white_decrement_menuClass>().StartCoroutine(
				PObjwhite_decrement.GetComponent<white_decrement_menuClass>().IncCounterFrames3dScale());
	}

	/// <summary>
	/// White increment panel has grown: the submenu counts as the open render menu from now on.
	/// </summary>
	public static void OnScale3dOpened()
	{
		ManagerRenderMenuClass.OpenRenderMenu(BufNameSubMenu[(int)CurOpenSubMenu]);
	}

	static IEnumerator HideDecrementAfterScale()
	{
		while (F_3d_scale_Decrease_active)
			yield return null;
		PObjwhite_decrement.SetActive(false);
		PObjblack_decrement.SetActive(false);
	}

	/// <summary>
	/// Items of a submenu; the profile's rows only while they hold a player.
	/// </summary>
	static List<GameObject> GetListSubMenu(En_typeSubMenu typeSubMenu)
	{
		List<GameObject> ListRes = new List<GameObject>();
		switch (typeSubMenu)
		{
			case En_typeSubMenu.profile:
				ListRes.AddRange(ListProfile);
				foreach (GameObject Obj in ListPlayersProfile)
				{
					if (Obj.GetComponent<playerrow_mm_profileClass>().GetPlayerName().Length != 0)
						ListRes.Add(Obj);
				}
				break;
			case En_typeSubMenu.options:
				ListRes.AddRange(ListOptions);
				break;
			case En_typeSubMenu.difficult:
				ListRes.AddRange(ListDifficult);
				break;
			case En_typeSubMenu.credits:
				ListRes.AddRange(ListCredits);
				break;
		}
		return ListRes;
	}

	// Places an item for the menu's position (CorrectionMenuPosV3) before it shows.
	static void SetInitialParametersOfObj(GameObject Obj)
	{
		foreach (MonoBehaviour CompObj in Obj.GetComponents<MonoBehaviour>())
		{
			I3dScaleInitParam PInit = CompObj as I3dScaleInitParam;
			if (PInit != null)
			{
				PInit.SetInitialParameters(CorrectionMenuPosV3);
				break;
			}
		}
	}

	static void SetSpriteAlpha(GameObject Obj, float alpha)
	{
		SpriteRenderer SpRend = Obj.GetComponent<SpriteRenderer>();
		Color col = SpRend.color;
		col.a = alpha;
		SpRend.color = col;
	}
	#endregion

	#region Players and options
	/// <summary>
	/// Rows show the save's players in order, the current one selected; while the profile submenu
	/// is open, only rows holding a player are shown.
	/// </summary>
	public static void FillPlayersProfile()
	{
		string curPlayer = ManagerGlobaLFunc.Instance.GetCurrentPlayerName();
		foreach (GameObject Obj in ListPlayersProfile)
		{
			playerrow_mm_profileClass PRow = Obj.GetComponent<playerrow_mm_profileClass>();
			string name = ManagerGlobaLFunc.Instance.GetPlayerNameByIndex(PRow.numRow);
			PRow.SetPlayerName(name);
			PRow.SetSelectedPlayerState(name.Length != 0 && name == curPlayer);

			if (CurOpenSubMenu == En_typeSubMenu.profile && !F_3d_scale_Increase_active)
				Obj.SetActive(name.Length != 0);
		}
	}

	public static void OpenPlayerProfile(IPlayerProfileMove PRow)
	{
		ManagerGlobaLFunc.Instance.OpenPlayer(PRow.GetPlayerName());
		FillPlayersProfile();
	}

	public static string GetSelectedPlayerName()
	{
		foreach (GameObject Obj in ListPlayersProfile)
		{
			IPlayerProfileMove PRow = Obj.GetComponent<playerrow_mm_profileClass>();
			if (PRow.GetSelectedPlayerState())
				return PRow.GetPlayerName();
		}
		return string.Empty;
	}

	/// <summary>
	/// Deletes the selected player; then, as at start-up, the first player left is opened, or with
	/// none left a new one must be made.
	/// </summary>
	public static void DeleteSelectedPlayer()
	{
		ManagerGlobaLFunc.Instance.DeletePlayer(GetSelectedPlayerName());

		if (ManagerGlobaLFunc.Instance.GetPlayersCount() != 0)
			ManagerGlobaLFunc.Instance.OpenPlayer(ManagerGlobaLFunc.Instance.GetPlayerNameByIndex(0));
		else
			F_need_create_new_player = true;

		FillPlayersProfile();
	}

	public static bool IsPlayerExist(string name)
	{
		for (int i = 0; i < ManagerGlobaLFunc.Instance.GetPlayersCount(); i++)
		{
			if (ManagerGlobaLFunc.Instance.GetPlayerNameByIndex(i) == name)
				return true;
		}
		return false;
	}

	/// <summary>
	/// Difficulty chosen in its submenu: 1 light, 2 normal, 3 hard (0 is none chosen).
	/// </summary>
	public static void SetDifficultMode(int mode)
	{
		ManagerGlobaLFunc.PStrCurThrowScenes.DifficultMode = mode;
		PrepareForOpenSubMenu(En_typeSubMenu.empty);
	}

	/// <summary>
	/// True on a left click on the slider bar; value is where, from 0 at its left end to 1 at its
	/// right end. The options are drawn by the main camera in the main menu, by the menu camera
	/// elsewhere.
	/// </summary>
	public static bool GetSliderClick(GameObject PSliderObj, out float value)
	{
		value = 0f;
		if (!ControlMouseEvents.GetMouseButtonState(ControlMouseEvents.En_typeStateMouseButton.down, 0))
			return false;

		Camera Cam = (ManagerGlobaLFunc.sceneCurName == "main_menu") ? Camera.main : ManagerGlobaLFunc.PMenuCamera;
		Bounds BSlider = PSliderObj.GetComponent<Renderer>().bounds;
		Vector3 Pos3d = Cam.ScreenToWorldPoint(Input.mousePosition);
		Pos3d.z = BSlider.center.z;
		if (!BSlider.Contains(Pos3d))
			return false;

		value = Mathf.Clamp((Pos3d.x - BSlider.min.x) / BSlider.size.x, 0f, 1f);
		return true;
	}

	/// <summary>
	/// Puts the pointer (a child of the slider bar) at value along the bar's sprite.
	/// </summary>
	public static void SetSliderPointer(GameObject PSliderObj, GameObject PPointerObj, float value)
	{
		Bounds BSprite = PSliderObj.GetComponent<SpriteRenderer>().sprite.bounds;
		Vector3 Pos = PPointerObj.transform.localPosition;
		Pos.x = BSprite.min.x + value * BSprite.size.x;
		PPointerObj.transform.localPosition = Pos;
	}
	#endregion
}
