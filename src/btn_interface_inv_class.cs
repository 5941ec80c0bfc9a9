/*
 * Sets up the three buttons of the game's interface panel and sends their clicks to the right
 * feature. Start reads the object's name to register it as the map, diary or menu button in
 * ManagerGlobaLFunc and to pick an atlas and image prefix. It fills a StructDefineGuiBtnWithFont
 * and hands it to the image-and-caption and scale behaviours. mOnMouseDown uses the same name to
 * open the map, the diary, or the options submenu. Opening options locks the other mouse targets,
 * refreshes the option controls, and registers PBgOptionsMenu as the submenu's render-menu object
 * before the main menu prepares it.
 */
using UnityEngine;

/// <summary>
/// The interface panel's buttons, told apart by name: Btn_map_inv opens the map, Btn_diary_inv the
/// diary, Btn_menu_inv the options menu over the game scene, with PBgOptionsMenu as its background.
/// Kept across scenes.
/// </summary>
public class btn_interface_inv_class : MonoBehaviour
{
	public Sprite SpriteNorm;
	public Sprite SpriteHover;
	public Sprite SpritePressed;
	public Sprite SpriteInActive;
	public GameObject PBgOptionsMenu;

	void Start()
	{
		ManagerGlobaLFunc PMClobalFunc = ManagerGlobaLFunc.Instance;
		// Every field of this local struct is assigned below, which C# requires before it is
		// passed at the end of Start; a field added to the struct needs an assignment here too.
		StructDefineGuiBtnWithFont StrDef;
		string nameImg;

		// Any name other than the two listed is taken as the menu button, so only that one keeps
		// its PBgOptionsMenu across scenes.
		switch (gameObject.name)
		{
			case "Btn_map_inv":
				PMClobalFunc.SetReferenceObjBtnMap(gameObject);
				StrDef.numAtlas = 13;
				nameImg = "inv_map";
				break;
			case "Btn_diary_inv":
				PMClobalFunc.SetReferenceObjBtnDiary(gameObject);
				StrDef.numAtlas = 10;
				nameImg = "inv_diary";
				break;
			default:
				PMClobalFunc.SetReferenceObjBtnMenu(gameObject);
				StrDef.numAtlas = 8;
				nameImg = "inv_menu";
				DontDestroyOnLoad(PBgOptionsMenu);
				break;
		}

		StrDef.SpriteNorm = SpriteNorm;
		StrDef.SpriteHover = SpriteHover;
		StrDef.SpritePressed = SpritePressed;
		StrDef.SpriteInActive = SpriteInActive;
		// For Btn_map_inv the state frames are inv_map, inv_map_h, inv_map_d and inv_map_i in
		// atlas 13.
		StrDef.nameNorm = nameImg;
		StrDef.nameHover = nameImg + "_h";
		StrDef.namePressed = nameImg + "_d";
		StrDef.nameInActive = nameImg + "_i";
		StrDef.characterSize = 0.1f;
		StrDef.ColorNormal = Color.white;
		StrDef.ColorHover = Color.white;
		StrDef.ColorPressed = Color.white;
		StrDef.ColorInActive = Color.gray;
		StrDef.fontSize = 22;
		StrDef.fontStyle = FontStyle.Bold;
		StrDef.bCopyTag = false;
		StrDef.bMakeAsChild = true;
		StrDef.fontTemplateType = En_typeFontTemplate.arial_font;
		StrDef.textRotation = Quaternion.identity;
		StrDef.posOffset = new Vector3(0.0f, -0.45f, 0.0f);

		xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, gameObject.name.ToLower());
		// The caption is the name attribute of the interfaces tag named after the lowercased
		// object name, for example btn_diary_inv; a failed read leaves it empty.
		StrDef.Text = xml_processing.GetLastXmlOperState() ? xml_processing.GetXmlAttrValue("name") : string.Empty;

		GetComponent<buttonfont_chang_img_behav>().InitMyButton(StrDef);
		GetComponent<button_scale_behav>().InitMyButton(0.1f, 1.07f);

		DontDestroyOnLoad(gameObject);
	}

	void mOnMouseDown()
	{
		switch (gameObject.name)
		{
			case "Btn_map_inv":
				ManagerMap.OpenMap();
				break;
			case "Btn_diary_inv":
				ManagerDiary.OpenDiary();
				break;
			default:
				OpenOptionsMenu();
				break;
		}
	}

	/// <summary>
	/// Locks what subbg_for_rend_menu_class.OnBeforeClosing of the options background unlocks, and
	/// grows the options submenu as its button in the main menu does.
	/// </summary>
	void OpenOptionsMenu()
	{
		ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.all_but_opt_menu);
		ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.singleObj, ManagerGlobaLFunc.ObjBtnMap);
		if (!ManagerGlobaLFunc.sceneCurName.Contains("hog"))
			ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.singleObj, ManagerGlobaLFunc.ObjBtnDiary);
		ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.singleObj, ManagerGlobaLFunc.ObjHelpFilling_inv_anim);
		ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.singleObj, gameObject);

		// Sliders and the fullscreen mark are set from the current settings before the submenu
		// shows.
		foreach (GameObject Obj in MainMenuGlobClass.ListOptions)
		{
			if (Obj.GetComponent<btn_sound_mute>() != null) Obj.GetComponent<btn_sound_mute>().SetSoundSlidersBeforeOpen();
			if (Obj.GetComponent<btn_music_mute>() != null) Obj.GetComponent<btn_music_mute>().SetMusicSlidersBeforeOpen();
			if (Obj.GetComponent<btn_fullscreen_contol>() != null) Obj.GetComponent<btn_fullscreen_contol>().SetFullScreenBeforeOpen();
		}

		// the options background is the submenu's render menu object, which the main menu drops again
		ManagerRenderMenuClass.AddObjToDictionaryRendMenu(MainMenuGlobClass.BufNameSubMenu[(int)MainMenuGlobClass.En_typeSubMenu.options], PBgOptionsMenu, null);
		MainMenuGlobClass.PrepareForOpenSubMenu(MainMenuGlobClass.En_typeSubMenu.options);
	}
}
