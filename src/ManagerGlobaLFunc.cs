/*
 * Holds the game's shared global state and helpers in one lazily created object, most of it in
 * static fields that other managers read directly. Scene scripts hand it their cameras, interface
 * objects and callbacks, and from then on it shows and hides interface panels and chooses the
 * camera aspect and window size. It also word-wraps note text, changes scenes with fade and music
 * handling, and keeps the XML save file of players and their per-scene save structures. The save
 * state is shared in PSaveLoadSys, PCurrPlayerGame and serializer. The order of calls matters:
 * serializer must exist before loadGame or saveGame, a player must be opened before per-scene
 * structures are read, and each panel list must be filled before it can be shown or hidden.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Xml.Serialization;
using UnityEngine;
using UnityEngine.SceneManagement;

public class ManagerGlobaLFunc
{
	/// <summary>
	/// Backing field for Instance; it is null until Instance is first read.
	/// </summary>
	private static ManagerGlobaLFunc _instance;

	private static Animator animator_fade_sp;

	/// <summary>
	/// On Windows this is appended to the roaming application-data folder. Until FormSavePath runs
	/// it names only a folder; after that call it also includes the product name and the file name.
	/// </summary>
	private static string save_path = "\\TalmeLor";

	/// <summary>
	/// Used only on macOS and iOS, where the save file sits directly inside
	/// Application.persistentDataPath.
	/// </summary>
	private static string save_file = "gamesave.sav";

	/// <summary>
	/// Target of the next scene change. This is an instance field, while the current and previous
	/// scene names are static. ExitCurrentSceneAndLoadNext overwrites it only when it receives a
	/// non-empty name, so an empty argument reuses the last target.
	/// </summary>
	public string sceneNextName = string.Empty;

	/// <summary>
	/// Set by LoadPersistScene and by ExitCurrentSceneAndLoadNext right after
	/// SceneManager.LoadScene. saveGame reads it to decide whether to save and which scene to
	/// record.
	/// </summary>
	public static string sceneCurName = string.Empty;
					
	/// <summary>
	/// Name of the scene that was active when the last immediate scene change started. It is used
	/// to skip teardown when leaving the map and to reset the double structure.
	/// </summary>
	public static string scenePrevName = string.Empty;

	/// <summary>
	/// Scene to open after the persist scene. It is stored only when LoadPersistScene gets a
	/// non-empty persist scene name.
	/// </summary>
	public static string sceneNameAfterPersist = string.Empty;
					
	public static int DEF_SizeX_Template = 1366;

	public static int DEF_SizeY_Template = 768;

	public static float DEF_Time_Interface_Move = 0.5f;

	/// <summary>
	/// Copy of the last colour passed to SetFadeRGB. The alpha is not stored here because it stays
	/// on the fade sprite.
	/// </summary>
	private static Vector3 fadeRGB;

	private static SaveLoadSystem PSaveLoadSys;
	private PlayerGame PCurrPlayerGame;
	private static InitSaveSceneStruct PCreateSaveStruct;
	private static XmlSerializer serializer;
	/// <summary>
	/// Per-player settings structure saved under the name "throw_scene", holding volumes, mutes,
	/// the fullscreen flag, total money and the last scene. OpenPlayer fills it, and
	/// GetFullScreenModeAtStartUp also fills it early.
	/// </summary>
	public static StructThrowScenes PStrCurThrowScenes;
	public static StructSave_main_menu PStructSave_main_menu;
	public static StructSave_double PStructSave_double;

	public static GameObject ObjBlinkActObjParticle;
	public static GameObject ObjSunFlare;
	public static bool bStartCameraOpenEffect = false;
	public static int chain_open_scene_cam_plus_fade = 0;

	public static GameObject ObjFadeSp;
	/// <summary>
	/// A value of 0 means "not measured yet", and GetMaximumInventoryHeight measures only while it
	/// is 0. The same convention holds for the other three panel heights below.
	/// </summary>
	private static float MaximumInventoryHeight = 0;
	/// <summary>
	/// Panel objects moved together by ShowUserControls and the Swim methods. Each list is
	/// recreated empty by its InitSetting method and filled by the matching GetMaximum method,
	/// except the minigame list, which that method only reads.
	/// </summary>
	public static List<GameObject> ListBufInventoryObjs;

	private static float MaximumCommonInterfHeight = 0;
	public static List<GameObject> ListBufInterfCommonObjs;

	private static float MaximumHogHeight = 0;
	public static List<GameObject> ListBufHogObjs;

	public static List<GameObject> ListBufMinigameObjs;
	private static float MaximumMinigameHeight = 0;

	public static bool WideScreenMode = true;

	public static Camera PFadeCamera;
	public static Camera PMenuCamera;
	public static Camera PInterfaceCamera;
	public static Camera PMiniplanCamera;
	public static Camera PDiaryCamera;
	public static Camera PMapCamera;
	public static Camera PAddMainCamera;

	public static _THelpPressingDelegate HelpPressingHandler = null;
	public static _TOnPressingBtnSkipHog PressingBtnSkipHogHandler = null;
	public static _TOnPressSkipMinigame PressingBtnSkipMinigameHandler = null;
	public static _TIntefaceEndSwimming IntefaceEndSwimmingHandler = null;
	public static _TDialogPhrazeChanged DialogPhrazeChangedHandler = null;
	public static _TGetNextSpecialBgMusic GetNextSpecialBgMusicHandler = null;
	public static _TGetSceneAfterDouble GetSceneAfterDoubleHandler = null;
	public static _TOnEndShowTitleEndMinigame OnEndShowTitleEndMinigameHandler = null;
	public static _TOnEndTakingAskDoubleMoney OnEndTakingAskDoubleMoneyHandler = null;
	public static _TOnEndOpeningAndFadeOutScene OnEndOpeningAndFadeOutSceneHandler = null;
	public static _TOnEndShowEndOfMg OnEndShowEndOfMgHandler = null;
	public static _TOnArriveToInventory OnArriveToInventoryHandler = null;
	public static _TOnHelpMinigameClosed OnHelpMinigameClosedHandler = null;
	public static _TOnClosedMenuOptionsOnScene OnClosedMenuOptionsOnSceneHandler = null;
	public static _TOnOpenMenuOptionsOnScene OnOpenMenuOptionsOnSceneHandler = null;
	public static _TOnStartOpenHogGate OnStartOpenHogGateHandler = null;
	public static _TOnMouseClickHogItem OnMouseClickHogItemHandler = null;
	public static _TOnTutorialClosed OnTutorialClosedHandler = null;
	public static _TOnDiaryClosed OnDiaryClosedHandler = null;
	public static _TPauseControlGamePlay PauseControlGamePlayHandler = null;

	/// <summary>
	/// Bit set of currently open interfaces, changed only through SetMaskOpenedInterface.
	/// </summary>
	private static En_maskInterface maskOpenedInterface = 0;
	/// <summary>
	/// Aspect chosen by InitGameResolutionOnStart and reused by InitCameraAspectRatioOnStart for
	/// orthographic cameras created later.
	/// </summary>
	private static float CurAspectRatio;
	private static Rect RectTextureScrCapture;

	public static GameObject PLightExplosion3dObj;
	public static GameObject PScaleFlash3dObj;
	public static GameObject PScaleFlash3dObj2;
	public static GameObject PLightFlash3dObj;

	public static LoadResTexGuiClass PLoadResTexGuiClass;

	private static GameObject PText3dDescTemplateObj = null;

	/// <summary>
	/// Cameras whose Animator gets the "F_start_show_closing" trigger when a scene is closed with
	/// effects.
	/// </summary>
	public static List<Camera> ListCamerasMovingOnExitScene;

	/// <summary>
	/// ExitCurrentSceneAndLoadNext resets this to false before it saves and leaves a gameplay
	/// scene.
	/// </summary>
	public static bool F_deactivate_right_mouse_click = false;

	private GameObject ObjAudioSystem;

	/// <summary>
	/// Text lines built by the last OpenNotes call. The next call destroys them, so only one note
	/// is on screen at a time.
	/// </summary>
	private List<GameObject> ListNoteTextStrings;		

	/// <summary>
	/// Monitor resolution captured on the first InitGameResolutionOnStart call. Later calls with
	/// b_Onstart false reuse it and do not query the screen again.
	/// </summary>
	private static Resolution ResolOfMonitor;

	public static GameObject ObjBtnMap;

	public static GameObject ObjBtnDiary;

	public static GameObject ObjBtnMenu;

	public static GameObject ObjHelpFilling_inv_anim;

	/// <summary>
	/// Music volume read from the save before a player is opened. GetFullScreenModeAtStartUp sets
	/// it to 0 when music is muted and to 0.3 when no usable save exists.
	/// </summary>
	public static float musicVolume_atStart = 0.3f;

	public static bool b_musicVolume_atstart = false;

	/// <summary>
	/// Becomes true after the first background-music decision in ExitCurrentSceneAndLoadNext. Until
	/// then, the first scene always restarts the music, whatever the per-scene flag says.
	/// </summary>
	private bool b_first_start_bg_music = false;

	/// <summary>
	/// Lazily creates the single instance on first read; the protected constructor leaves this as
	/// the only way to create it from outside the class hierarchy. The first read also assigns
	/// UserDefinedClass.CurLanguage twice, and the second value is the one that remains.
	/// </summary>
	public static ManagerGlobaLFunc Instance
	{
		get
		{
			if (_instance == null)
			{
				UserDefinedClass.CurLanguage = "English";
				UserDefinedClass.CurLanguage = "Russian";
				_instance = new ManagerGlobaLFunc();
			}

			return _instance;
		}
	}

	protected ManagerGlobaLFunc()
	{}
	
	#region Get objects

	/// <summary>
	/// Finds the object named "Text3dDescTemplate" once and caches it. Unity's overloaded null
	/// check makes it search again if the cached object was destroyed, and it returns null if no
	/// such object exists.
	/// </summary>
	public static GameObject PGetText3dTemplateObj
	{
		get
		{
			if (PText3dDescTemplateObj == null)
			{
				PText3dDescTemplateObj = GameObject.Find("Text3dDescTemplate");
			}
			
			return PText3dDescTemplateObj;
		}
	}
	#endregion

	#region Common

	/// <summary>
	/// Besides storing the loader reference, this caches the "AudioSystem" object.
	/// ExitCurrentSceneAndLoadNext later starts a coroutine on it, so this must run before a scene
	/// change that has to close a miniplan.
	/// </summary>
	public void SetReferenceLoadResTexGuiClass(LoadResTexGuiClass PLoadGuiClass)
	{
		PLoadResTexGuiClass = PLoadGuiClass;

			    
		ObjAudioSystem = GameObject.Find("AudioSystem");
	}
	#endregion
	
	/// <summary>
	/// Stores the fade sprite and its Animator, then applies the default fade colour. SetFadeRGB
	/// reads ObjFadeSp, so the assignment has to come first.
	/// </summary>
	public void InitSettingFadeSprite(GameObject ObjFade)
	{
		ObjFadeSp = ObjFade;
		Animator Anim = ObjFadeSp.GetComponent<Animator>();

		animator_fade_sp = Anim;

		SetFadeRGB(0.0627f, 0, 0.109f);
	}
	
	
	#region User interface
	/// <summary>
	/// Clears the cached height and the object list. The next GetMaximumCommonInterfHeight call
	/// then measures again and refills the list.
	/// </summary>
	public void InitSettingCommonInterface()
	{				    
		ManagerGlobaLFunc.MaximumCommonInterfHeight = 0;
		ListBufInterfCommonObjs = new List<GameObject>();
	}

	/// <summary>
	/// Resets the inventory cache, drops any object held by the cursor and passes the singleton to
	/// InventoryGlobFuncClass.InitInventory.
	/// </summary>
	public void InitSettingInventory()
	{		    
		ManagerGlobaLFunc.MaximumInventoryHeight = 0;
		ListBufInventoryObjs = new List<GameObject>();

		ManagerCursor.AttachedObjToCursor = null;

		InventoryGlobFuncClass.InitInventory(_instance);
	}

	public void InitSettingHog()
	{		    
		ManagerGlobaLFunc.MaximumHogHeight = 0;
		ListBufHogObjs = new List<GameObject>();	
	}

	public void InitSettingMinigame()
	{
		ManagerGlobaLFunc.MaximumMinigameHeight = 0;
		ListBufMinigameObjs = new List<GameObject>();
	}	
	#endregion
	
	/// <summary>
	/// Keeps the component that builds per-scene save structures for new players (see OpenPlayer
	/// and AddSceneToSaveSystem) and loads the XML data files that later text lookups read.
	/// </summary>
	public void InitSettingSaveSystem(InitSaveSceneStruct PInitSaveStr)
	{
		PCreateSaveStruct = PInitSaveStr;

		xml_processing.LoadXmlDataFiles();
	}
	
	/// <summary>
	/// Creates the serializer, which loadGame and saveGame both need, then reads the save file.
	/// With no file or no players it only sets the main menu's "create new player" flag. Otherwise
	/// it opens the player recorded as current.
	/// </summary>
	public void LoadGameState()
	{
		serializer = new XmlSerializer (typeof(SaveLoadSystem));
		PSaveLoadSys = loadGame();

		if (PSaveLoadSys == null)
		{
			MainMenuGlobClass.F_need_create_new_player = true;
		}
		else
		{
			if(PSaveLoadSys.ListPlayers.Count == 0)
			{
				MainMenuGlobClass.F_need_create_new_player = true;
			}
			else
			{
				_instance.OpenPlayer(PSaveLoadSys.CurPlayer);
			}
		}
	}

	#region Start up functions

	/// <summary>
	/// Reads the save file only to learn the fullscreen flag and the music volume before any player
	/// is opened. Every exit path sets PCurrPlayerGame, PSaveLoadSys and serializer back to null,
	/// so LoadGameState still has to run afterwards. Any missing piece (no file, no players, no
	/// matching current player, no "throw_scene" structure) makes it return true, which means
	/// fullscreen.
	/// </summary>
	public bool GetFullScreenModeAtStartUp()
	{
		serializer = new XmlSerializer (typeof(SaveLoadSystem));
		musicVolume_atStart = 0.3f;


		PSaveLoadSys = loadGame();

		if (PSaveLoadSys == null)
		{
			PCurrPlayerGame = null;
			PSaveLoadSys = null;
			serializer = null;

			return true;
		}

		if(PSaveLoadSys.ListPlayers.Count == 0)
		{
			PCurrPlayerGame = null;
			PSaveLoadSys = null;
			serializer = null;

			return true;
		}

        // Selects the entry whose name equals CurPlayer with an ordinal-aware compare; the first
        // match wins.
        foreach(PlayerGame tmpGame in PSaveLoadSys.ListPlayers)
        { 
            if(string.Compare(tmpGame.PlayerName, PSaveLoadSys.CurPlayer) == 0)
			{
				PCurrPlayerGame = tmpGame;
				break;
			}
        }

		if (PCurrPlayerGame == null)
		{
			PCurrPlayerGame = null;
			PSaveLoadSys = null;
			serializer = null;
			
			return true;
		}

		// GetSaveSceneStruct reads PCurrPlayerGame, so it works here only because the loop above
		// has just set that field.
		PStrCurThrowScenes = (StructThrowScenes)GetSaveSceneStruct("throw_scene");
		if (PStrCurThrowScenes == null)
		{
			PCurrPlayerGame = null;
			PSaveLoadSys = null;
			serializer = null;
			
			return true;
		}

		// The shared save state is released before the result is used, but PStrCurThrowScenes
		// keeps the structure that was read.
		PCurrPlayerGame = null;
		PSaveLoadSys = null;
		serializer = null;

		if (PStrCurThrowScenes.musicMuting)
		{
			musicVolume_atStart = 0;
		}
		else
		{
			musicVolume_atStart = PStrCurThrowScenes.musicVolume;
		}


		return PStrCurThrowScenes.fullScreen;		
	}
	#endregion
	#region Camera

	public void SetReferenceFadeCamera(Camera fadeCam)
	{
		PFadeCamera = fadeCam;
	}

	public void InitSettingMenuCamera(Camera ObjInCam)
	{
		PMenuCamera = ObjInCam;
	}
	
	public void InitSettingInterfaceCamera(Camera ObjInCam)
	{
		PInterfaceCamera = ObjInCam;
	}

	public void InitSettingMiniplanCamera(Camera ObjMinCam)
	{
		PMiniplanCamera = ObjMinCam;
	}

	public void InitSettingDiaryCamera(Camera ObjDiaryCam)
	{
		PDiaryCamera = ObjDiaryCam;
	}

	public void InitSettingMapCamera(Camera ObjMapCam)
	{
		PMapCamera = ObjMapCam;
	}
	#endregion
	#region Blink active objects

	public static void SetRefObjBlinkActObjParticle(GameObject PObj)
	{
		ObjBlinkActObjParticle = PObj;
	}

	/// <summary>
	/// Adds the object to the blink list held by the blink_active_objs_class component on the main
	/// camera, creating the list on first use. Duplicates are not filtered.
	/// </summary>
	public static void AddObjToBlinkActiveList(GameObject gObj)
	{
		blink_active_objs_class PocaS = Camera.main.GetComponent<blink_active_objs_class>();
		if(PocaS.ListActiveObj == null)
		{
			PocaS.ListActiveObj = new List<GameObject>();
		}

		PocaS.ListActiveObj.Add(gObj);
	}
	#endregion
	#region Сommon interface buttons references

	public void SetReferenceObjBtnMap(GameObject gObj)
	{
		ObjBtnMap = gObj;
	}

	public void SetReferenceObjBtnDiary(GameObject gObj)
	{
		ObjBtnDiary = gObj;
	}

	public void SetReferenceObjBtnMenu(GameObject gObj)
	{
		ObjBtnMenu = gObj;
	}

	public void SetReferenceObjHelpFilling_inv_anim(GameObject gObj)
	{
		ObjHelpFilling_inv_anim = gObj;
	}
	#endregion
	#region Interfaces in/out visible frustum

	/// <summary>
	/// Moves each panel group by its cached maximum height so that it is fully inside or fully
	/// outside the interface camera's view. An object is moved only when it is on the wrong side:
	/// objects outside the view (|y| greater than orthographicSize) move up when shown, and objects
	/// inside the view move down when hidden. This makes repeated calls with the same flag do
	/// nothing.
	/// </summary>
	public void ShowUserControls(bool common, bool inventory, bool hog_table, bool minigame_table)
	{
		Vector3 V3Pos;

		#region Common
		if (common)
		{
			foreach (GameObject Obj in ListBufInterfCommonObjs)
			{
				V3Pos = Obj.transform.position;

				// Example: with orthographicSize 3.84 and a cached height of 0.84, an object
				// hidden at y = -4.34 fails this test (4.34 > 3.84) and moves back up to -3.5.
				if (Math.Abs(V3Pos.y) > PInterfaceCamera.orthographicSize)
				{
					V3Pos.y += MaximumCommonInterfHeight;
					Obj.transform.position = V3Pos;
				}
			}
		}
		else
		{
			foreach (GameObject Obj in ListBufInterfCommonObjs)
			{
				V3Pos = Obj.transform.position;
				
				if (Math.Abs(V3Pos.y) < PInterfaceCamera.orthographicSize)
				{
					V3Pos.y -= MaximumCommonInterfHeight;
					Obj.transform.position = V3Pos;
				}
			}
		}
		#endregion

		#region Inventory
		if (inventory)
		{
			foreach (GameObject Obj in ListBufInventoryObjs)
			{
				V3Pos = Obj.transform.position;
				
				if (Math.Abs(V3Pos.y) > PInterfaceCamera.orthographicSize)
				{
					V3Pos.y += MaximumInventoryHeight;
					Obj.transform.position = V3Pos;
				}
			}
		}
		else
		{
			foreach (GameObject Obj in ListBufInventoryObjs)
			{
				V3Pos = Obj.transform.position;
				
				if (Math.Abs(V3Pos.y) < PInterfaceCamera.orthographicSize)
				{
					V3Pos.y -= MaximumInventoryHeight;
					Obj.transform.position = V3Pos;
				}
			}
		}
		#endregion
	
		#region Hog table

		// Removes entries whose objects have been destroyed. Unity reports them as null, and
		// reading their transform in the loops below would throw. Indexing only advances when
		// nothing is removed, so no entry is skipped.
		int hh = 0;

		while(hh < ListBufHogObjs.Count)
		{
			if(ListBufHogObjs[hh] == null)
			{
				ListBufHogObjs.RemoveAt(hh);
			}
			else
			{
				hh++;
			}
		}

		// Marks that the current object is an opened gate that was already placed, so the generic
		// move is skipped for it. It is reset after every object.
		bool F_isGoal = false;

		if (hog_table)
		{
			foreach (GameObject Obj in ListBufHogObjs)
			{
				V3Pos = Obj.transform.position;

				// A gate whose state flag is true is open. It is placed at its initial position
				// lowered by openGateDistance instead of being moved by the visibility test,
				// because an open gate sits lower than the others.
				if(object.Equals(Obj, ManagerHog.PGate1Close))
				{
					if(ManagerHog.stateGate1)
					{
						V3Pos = ManagerHog.initial_position_Gate1;
						V3Pos.y -= ManagerHog.openGateDistance;
						Obj.transform.position = V3Pos;

						F_isGoal = true;
					}
				}
				else if(object.Equals(Obj, ManagerHog.PGate2Close))
				{
					if(ManagerHog.stateGate2)
					{
						V3Pos = ManagerHog.initial_position_Gate2;
						V3Pos.y -= ManagerHog.openGateDistance;
						Obj.transform.position = V3Pos;

						F_isGoal = true;
					}
				}
				else if(object.Equals(Obj, ManagerHog.PGate3Close))
				{
					if(ManagerHog.stateGate3)
					{
						V3Pos = ManagerHog.initial_position_Gate3;
						V3Pos.y -= ManagerHog.openGateDistance;
						Obj.transform.position = V3Pos;
						
						F_isGoal = true;
					}
				}
				
				
				if(!F_isGoal)
				{
					if (Math.Abs(V3Pos.y) > PInterfaceCamera.orthographicSize)
					{
						V3Pos.y += MaximumHogHeight;
						Obj.transform.position = V3Pos;
					}					
				}
				
				F_isGoal = false;

			}
		}
		else
		{
			foreach (GameObject Obj in ListBufHogObjs)
			{
 				V3Pos = Obj.transform.position;

				// The same gate handling as the showing branch, but the open gate is also lowered
				// by the table height so that it leaves the view together with the rest of the
				// table.
				if(object.Equals(Obj, ManagerHog.PGate1Close))
				{
					if(ManagerHog.stateGate1)
					{
						V3Pos = ManagerHog.initial_position_Gate1;
						V3Pos.y -= ManagerHog.openGateDistance;
						V3Pos.y -= MaximumHogHeight;
						Obj.transform.position = V3Pos;

						F_isGoal = true;
					}
				}
				else if(object.Equals(Obj, ManagerHog.PGate2Close))
				{
					if(ManagerHog.stateGate2)
					{
						V3Pos = ManagerHog.initial_position_Gate2;
						V3Pos.y -= ManagerHog.openGateDistance;
						V3Pos.y -= MaximumHogHeight;
						Obj.transform.position = V3Pos;
						
						F_isGoal = true;
					}
				}
				else if(object.Equals(Obj, ManagerHog.PGate3Close))
				{
					if(ManagerHog.stateGate3)
					{
						V3Pos = ManagerHog.initial_position_Gate3;
						V3Pos.y -= ManagerHog.openGateDistance;
						V3Pos.y -= MaximumHogHeight;
						Obj.transform.position = V3Pos;
						
						F_isGoal = true;
					}
				}

				// Objects already below the view, with |y| at least orthographicSize, stay where
				// they are, so hiding an already hidden table changes nothing.
				if(!F_isGoal)
				{
					if (Math.Abs(V3Pos.y) < PInterfaceCamera.orthographicSize)
					{
						V3Pos.y -= MaximumHogHeight;
						Obj.transform.position = V3Pos;
					}					
				}
				
				F_isGoal = false;
			}
		}
		#endregion

		#region Minigame table

		if (minigame_table)
		{
			foreach (GameObject Obj in ListBufMinigameObjs)
			{
				V3Pos = Obj.transform.position;
				
				if (Math.Abs(V3Pos.y) > PInterfaceCamera.orthographicSize)
				{
					V3Pos.y += MaximumMinigameHeight;
					Obj.transform.position = V3Pos;
				}
			}
		}
		else
		{
			foreach (GameObject Obj in ListBufMinigameObjs)
			{
				V3Pos = Obj.transform.position;
				
				if (Math.Abs(V3Pos.y) < PInterfaceCamera.orthographicSize)
				{
					V3Pos.y -= MaximumMinigameHeight;
					Obj.transform.position = V3Pos;
				}
			}
		}
		#endregion
	}

	#region Common interface

	/// <summary>
	/// Returns how far the common panel has to move to leave the view, and fills
	/// ListBufInterfCommonObjs the first time. For each tagged sprite, orthographicSize minus |y|
	/// plus half the sprite height is the shift that puts its inner edge on the screen edge.
	/// Example: size 3.84, y = -3.5 and height 1.0 give 0.34 + 0.5 = 0.84. The largest value is
	/// kept.
	/// </summary>
	public float GetMaximumCommonInterfHeight(bool bneed_recalc = false)
	{
		GameObject[] arrayObjects;
		float MainCamHeight;
		bool F_recoll_obj_list = false;

		// A recalculation keeps the cached value as the starting maximum, so it can only raise the
		// height. Objects are added to the list only on the first measurement, which avoids
		// duplicates.
		if (ManagerGlobaLFunc.MaximumCommonInterfHeight == 0 || bneed_recalc)
		{
			if (ManagerGlobaLFunc.MaximumCommonInterfHeight == 0)
			{
				F_recoll_obj_list = true;
			}
			arrayObjects = GameObject.FindGameObjectsWithTag("Tag_common_interf");
			
			foreach (GameObject Obj in arrayObjects)
			{
				if(F_recoll_obj_list)
				{
					ListBufInterfCommonObjs.Add(Obj);
				}

				MainCamHeight = PInterfaceCamera.orthographicSize - Math.Abs(Obj.transform.position.y) + Obj.GetComponent<SpriteRenderer>().bounds.size.y/2;
				if (MainCamHeight > MaximumCommonInterfHeight)
				{	
					MaximumCommonInterfHeight = MainCamHeight;
				}
			}
		}

		return MaximumCommonInterfHeight;
	}

	/// <summary>
	/// Starts the common panel's slide out of or into view, unless the first listed object already
	/// shows it on the requested side. All other listed objects are parented to the
	/// "inventory_bg_left" object so they move with it, and that object's InterfCommonBgClass
	/// animates the slide. Unlike the other panels, nothing is signalled when no slide is needed.
	/// </summary>
	public void SwimCommonInterfInOutVisibleZone(bool In)
	{
		GameObject ParentParticleSwimObj = null;

		if(ListBufInterfCommonObjs.Count != 0)
		{
			if(!In)
			{
				// The first list entry stands for the whole group when deciding whether the panel
				// is currently inside the view.
				if (Mathf.Abs(ListBufInterfCommonObjs[0].transform.position.y) < PInterfaceCamera.orthographicSize)  
				{				
					//Ищем парент
					foreach (GameObject Obj in ListBufInterfCommonObjs)
					{
						if (Obj.name == enumerator_gui.inventory_bg_left.ToString())
						{
							ParentParticleSwimObj = Obj;
							break;
						}
					}
					
					foreach (GameObject Obj in ListBufInterfCommonObjs)
					{
						if( (object.Equals(Obj, ParentParticleSwimObj))) continue;
						
						Obj.transform.parent = ParentParticleSwimObj.transform;
						
					}

					// The animation component is looked up by name in the scene, not taken from
					// the list.
					GameObject.Find(enumerator_gui.inventory_bg_left.ToString()).GetComponent<InterfCommonBgClass>().StartSwimming(false);
				}
			}
			else
			{
				if (Mathf.Abs(ListBufInterfCommonObjs[0].transform.position.y) > PInterfaceCamera.orthographicSize)
				{
					//Ищем парент
					foreach (GameObject Obj in ListBufInterfCommonObjs)
					{
						if (Obj.name == enumerator_gui.inventory_bg_left.ToString())
						{
							ParentParticleSwimObj = Obj;
							break;
						}
					}
					
					foreach (GameObject Obj in ListBufInterfCommonObjs)
					{
						if( (object.Equals(Obj, ParentParticleSwimObj))) continue;
						
						Obj.transform.parent = ParentParticleSwimObj.transform;

					}
					GameObject.Find(enumerator_gui.inventory_bg_left.ToString()).GetComponent<InterfCommonBgClass>().StartSwimming(true);
				}
			}
		}
	}
	#endregion
	#region Inventory

	/// <summary>
	/// Measures the inventory the same way as GetMaximumCommonInterfHeight, using the
	/// "Tag_inventory" objects, and fills ListBufInventoryObjs only while the cache is 0. There is
	/// no recalculation option, so InitSettingInventory is the only way to measure again.
	/// </summary>
	public float GetMaximumInventoryHeight()
	{
		if (ManagerGlobaLFunc.MaximumInventoryHeight == 0)
		{
			GameObject[] arrayObjects = GameObject.FindGameObjectsWithTag("Tag_inventory");

			foreach (GameObject Obj in arrayObjects)
			{
				ListBufInventoryObjs.Add(Obj);
				
				float MainCamHeight = PInterfaceCamera.orthographicSize - Math.Abs(Obj.transform.position.y) + Obj.GetComponent<SpriteRenderer>().bounds.size.y/2;
				if (MainCamHeight > MaximumInventoryHeight)
				{	
					MaximumInventoryHeight = MainCamHeight;
				}
			}
		}

		return MaximumInventoryHeight;
	}

	/// <summary>
	/// Slides the inventory in the same way as the common panel, using "inventory_bg_center" as the
	/// moving parent. When asked to come in while already in view, it calls
	/// IntefaceEndSwimmingHandler at once, so callers waiting for the end of the slide still get
	/// the callback; that handler must be registered first.
	/// </summary>
	public void SwimInventoryInOutVisibleZone(bool In)
	{
		GameObject ParentParticleSwimObj = null;
		
		if(ListBufInventoryObjs.Count != 0)
		{
			if(!In)
			{
				if (Mathf.Abs(ListBufInventoryObjs[0].transform.position.y) < PInterfaceCamera.orthographicSize)  
				{				
					//Ищем парент
					foreach (GameObject Obj in ListBufInventoryObjs)
					{
						if (Obj.name == "inventory_bg_center")
						{
							ParentParticleSwimObj = Obj;
							break;
						}
					}
					
					foreach (GameObject Obj in ListBufInventoryObjs)
					{
						if( (object.Equals(Obj, ParentParticleSwimObj))) continue;
						
						Obj.transform.parent = ParentParticleSwimObj.transform;
						
					}
					GameObject.Find("inventory_bg_center").GetComponent<InventoryBgClass>().StartSwimming(false);
				}
			}
			else
			{
				if (Mathf.Abs(ListBufInventoryObjs[0].transform.position.y) > PInterfaceCamera.orthographicSize)
				{
					//Ищем парент
					foreach (GameObject Obj in ListBufInventoryObjs)
					{
						if (Obj.name == "inventory_bg_center")
						{
							ParentParticleSwimObj = Obj;
							break;
						}
					}
					
					foreach (GameObject Obj in ListBufInventoryObjs)
					{
						if( (object.Equals(Obj, ParentParticleSwimObj))) continue;
						
						Obj.transform.parent = ParentParticleSwimObj.transform;
						
					}
					GameObject.Find("inventory_bg_center").GetComponent<InventoryBgClass>().StartSwimming(true);
				}
				else
				{
					IntefaceEndSwimmingHandler(En_typeInterface.inventory);
				}
			}
		}
	}

	/// <summary>
	/// A missing inventory object counts as visible. Only a center below the bottom edge of the
	/// interface camera's view counts as hidden.
	/// </summary>
	public bool IsInventoryInVisibleZone()
	{
		GameObject InventObj = GameObject.Find("inventory_bg_center");
		
		if(InventObj == null) return true;
		
		if(InventObj.transform.position.y < -PInterfaceCamera.orthographicSize) return false;

		return true;
	}
	#endregion
	#region Hog table

	/// <summary>
	/// Measures the "Tag_hog" objects and skips any without a SpriteRenderer. Unlike the inventory
	/// version, it does not add them to ListBufHogObjs.
	/// </summary>
	public float GetMaximumHogTableHeight()
	{
		if (ManagerGlobaLFunc.MaximumHogHeight == 0)
		{
			GameObject[] arrayObjects = GameObject.FindGameObjectsWithTag("Tag_hog");
			SpriteRenderer sp_renderer;
			
			foreach (GameObject Obj in arrayObjects)
			{
				sp_renderer = Obj.GetComponent<SpriteRenderer>();
				if(sp_renderer == null) continue;

				float MainCamHeight = PInterfaceCamera.orthographicSize - Math.Abs(Obj.transform.position.y) + sp_renderer.bounds.size.y/2;
				if (MainCamHeight > MaximumHogHeight)
				{	
					MaximumHogHeight = MainCamHeight;
				}
			}
		}
		
		return MaximumHogHeight;
	}

	/// <summary>
	/// Works like SwimInventoryInOutVisibleZone, with "hog_bg_table" as the moving parent, and
	/// reports En_typeInterface.hog when no slide is needed.
	/// </summary>
	public void SwimHogTableInOutVisibleZone(bool In)
	{
		GameObject ParentParticleSwimObj = null;
		
		if(ListBufHogObjs.Count != 0)
		{
			if(!In)
			{
				if (Mathf.Abs(ListBufHogObjs[0].transform.position.y) < PInterfaceCamera.orthographicSize)  
				{				
					//Ищем парент
					foreach (GameObject Obj in ListBufHogObjs)
					{
						if (Obj.name == "hog_bg_table")
						{
							ParentParticleSwimObj = Obj;
							break;
						}
					}
					
					foreach (GameObject Obj in ListBufHogObjs)
					{
						if( (object.Equals(Obj, ParentParticleSwimObj))) continue;
						
						Obj.transform.parent = ParentParticleSwimObj.transform;
						
					}
					GameObject.Find("hog_bg_table").GetComponent<HogBgClass>().StartSwimming(false);
				}
			}
			else
			{
				if (Mathf.Abs(ListBufHogObjs[0].transform.position.y) > PInterfaceCamera.orthographicSize)
				{
					//Ищем парент
					foreach (GameObject Obj in ListBufHogObjs)
					{
						if (Obj.name == "hog_bg_table")
						{
							ParentParticleSwimObj = Obj;
							break;
						}
					}
					
					foreach (GameObject Obj in ListBufHogObjs)
					{
						if( (object.Equals(Obj, ParentParticleSwimObj))) continue;
						
						Obj.transform.parent = ParentParticleSwimObj.transform;
						
					}
					GameObject.Find("hog_bg_table").GetComponent<HogBgClass>().StartSwimming(true);
				}
				else
				{
					IntefaceEndSwimmingHandler(En_typeInterface.hog);
				}
			}
		}
	}

	/// <summary>
	/// Applies the same rule as IsInventoryInVisibleZone to "hog_bg_table": absent means visible,
	/// and visible means not below the view.
	/// </summary>
	public bool IsHogTableInVisibleZone()
	{
		GameObject HogObj = GameObject.Find("hog_bg_table");
		
		if(HogObj == null) return true;
		
		if(HogObj.transform.position.y < -PInterfaceCamera.orthographicSize) return false;
		
		return true;
	}
	#endregion
	#region Minigame

	/// <summary>
	/// Measures from ListBufMinigameObjs and does not search by tag, so the result stays 0 until
	/// that list holds sprite objects. A 0 result is not cached, so the next call tries again.
	/// </summary>
	public float GetMaximumMinigameHeight()
	{
		if (ManagerGlobaLFunc.MaximumMinigameHeight == 0)
		{
			float MainCamHeight;
			SpriteRenderer sp_renderer;

			foreach (GameObject Obj in ListBufMinigameObjs)
			{
				sp_renderer = Obj.GetComponent<SpriteRenderer>();
				if(sp_renderer == null) continue;

				MainCamHeight = PInterfaceCamera.orthographicSize - Math.Abs(Obj.transform.position.y) + sp_renderer.bounds.size.y/2;
				if (MainCamHeight > MaximumMinigameHeight)
				{	
					MaximumMinigameHeight = MainCamHeight;
				}
			}
		}
		
		
		return MaximumMinigameHeight;
	}

	/// <summary>
	/// Works like SwimInventoryInOutVisibleZone, with "minigame_bg_table" as the parent, and
	/// reports En_typeInterface.minigame when no slide is needed.
	/// </summary>
	public void SwimMinigameTableInOutVisibleZone(bool In)
	{
		GameObject ParentParticleSwimObj = null;
		
		if(ListBufMinigameObjs.Count != 0)
		{
			if(!In)
			{
				if (Mathf.Abs(ListBufMinigameObjs[0].transform.position.y) < PInterfaceCamera.orthographicSize)  
				{				
					//Ищем парент
					foreach (GameObject Obj in ListBufMinigameObjs)
					{
						if (Obj.name == "minigame_bg_table")
						{
							ParentParticleSwimObj = Obj;
							break;
						}
					}
					
					foreach (GameObject Obj in ListBufMinigameObjs)
					{
						if( (object.Equals(Obj, ParentParticleSwimObj))) continue;
						
						Obj.transform.parent = ParentParticleSwimObj.transform;
						
					}
					GameObject.Find("minigame_bg_table").GetComponent<MinigameBgClass>().StartSwimming(false);
				}
			}
			else
			{
				if (Mathf.Abs(ListBufMinigameObjs[0].transform.position.y) > PInterfaceCamera.orthographicSize)
				{
					//Ищем парент
					foreach (GameObject Obj in ListBufMinigameObjs)
					{
						if (Obj.name == "minigame_bg_table")
						{
							ParentParticleSwimObj = Obj;
							break;
						}
					}
					
					foreach (GameObject Obj in ListBufMinigameObjs)
					{
						if( (object.Equals(Obj, ParentParticleSwimObj))) continue;
						
						Obj.transform.parent = ParentParticleSwimObj.transform;
						
					}
					GameObject.Find("minigame_bg_table").GetComponent<MinigameBgClass>().StartSwimming(true);
				}
				else
				{
					IntefaceEndSwimmingHandler(En_typeInterface.minigame);
				}
			}
		}
	}

	/// <summary>
	/// Counts the table as visible only when it is back at the y stored in
	/// MinigameBgClass.InitialCoordV3, unlike the hog and inventory checks, which test against the
	/// view edge. A table caught halfway through a slide reports false.
	/// </summary>
	public bool IsMinigameTableInVisibleZone()
	{
		GameObject HogObj = GameObject.Find("minigame_bg_table");
		
		if(HogObj == null) return true;
		
		if(Mathf.Approximately(HogObj.transform.position.y,  HogObj.GetComponent<MinigameBgClass>().InitialCoordV3.y)) return true;
		
		return false;
	}
	#endregion
	#endregion

	/// <summary>
	/// Looks up the note's "text" attribute in the notes XML and lays it out as TextMesh lines
	/// under parentObj, starting at posFirstStr and going down 0.27 per line. Lines are filled word
	/// by word until the rendered width would exceed max_XSize. Any missing tag, attribute or text
	/// leaves the previous note lines in place.
	/// </summary>
	public void OpenNotes(string tag_name, float max_XSize, GameObject parentObj, Vector3 posFirstStr, bool b_on_miniplan)
	{
		const float DEF_Dist_btw_strings = 0.27f;

		xml_processing.ReadTagFromXmlFile(En_typeXml.notes, tag_name);
		if(xml_processing.GetLastXmlOperState())
		{
			System.Xml.XmlAttributeCollection PAttrCollect = xml_processing.GetXmlTagAttributes();
			System.Xml.XmlNode NodeTmp = PAttrCollect.GetNamedItem("text");
			
			if(NodeTmp != null)
			{
				string str_text = NodeTmp.Value;

				if(!string.IsNullOrEmpty(str_text))
				{
					// Lines are cloned from the first minigame text template. Its
					// mg_text_str_class component is removed, and each line gets its own layer,
					// colour, position and parent.
					if(ListNoteTextStrings == null)
					{
						ListNoteTextStrings = new List<GameObject>();
					}

					#region Delete exist note strings
					// Detaches each old line before destroying it, so the parent never keeps a
					// destroyed child. DestroyImmediate removes it at once and not at frame end,
					// before the new lines are built.
					GameObject gObjTmp;
					while(ListNoteTextStrings.Count != 0)
					{
						gObjTmp = ListNoteTextStrings[0];
						ListNoteTextStrings.RemoveAt(0);

						if(gObjTmp != null)
						{
							gObjTmp.transform.parent = null;
							GameObject.DestroyImmediate(gObjTmp);
						}					
					}
					#endregion
					
					int nPos = 0;
					// Splitting on single spaces turns two spaces in a row into an empty word,
					// which adds an extra space to the line.
					string[] arWords = Regex.Split(str_text, " ");
					
					//При необходимости добавка новых текстовых полей
					gObjTmp = null;
					bool F_break;
					TextMesh TxtMes = null;
					string strText;
					Vector3 V3Pos;
					// Outer loop: one pass per text line. Inner loop: adds words to that line
					// until the next word does not fit.
					while(nPos < arWords.Length)
					{	
						F_break = false;
						strText = string.Empty;
						gObjTmp = null;
						while(!F_break && (nPos < arWords.Length))
						{
							if(gObjTmp == null)
							{
								gObjTmp = (GameObject)GameObject.Instantiate(ManagerMinigame.PTextStrMgTableObj[0]);
							
								if(b_on_miniplan)
								{
									gObjTmp.layer = LayerMask.NameToLayer("MiniPlan");
								}
								else
								{
									gObjTmp.layer = LayerMask.NameToLayer("Default");
								}

								// Lines are numbered from 1 in creation order and suffixed with
								// the parent's name, for example "text_str_2_<parent>" for the
								// second line.
								gObjTmp.name = "text_str_" + (ListNoteTextStrings.Count + 1).ToString() + "_" + parentObj.name;
								
								GameObject.DestroyImmediate(gObjTmp.GetComponent<mg_text_str_class>());

								TxtMes = gObjTmp.GetComponent<TextMesh>();
							
								TxtMes.color = new Color(73f/255, 14f/255, 14f/255);
								gObjTmp.SetActive(true);
								gObjTmp.GetComponent<TextMesh>().text = string.Empty;
								
								V3Pos = posFirstStr;
								// Example: the third line (Count 2) is placed 0.54 below
								// posFirstStr.
								V3Pos.y -= ListNoteTextStrings.Count*DEF_Dist_btw_strings;
								
								gObjTmp.transform.position = V3Pos;
								gObjTmp.transform.parent = parentObj.transform;
								
								ListNoteTextStrings.Add(gObjTmp);
							}

							// The candidate text is set on the mesh before measuring, because the
							// MeshRenderer bounds are read from the rendered text.
							if(string.IsNullOrEmpty(strText))
							{
								TxtMes.text = arWords[nPos];
							}
							else
							{
								TxtMes.text = strText + " " + arWords[nPos];
							}
							
							// A single word wider than max_XSize is still placed alone on an
							// empty line, so the loop always moves on.
							if(gObjTmp.GetComponent<MeshRenderer>().bounds.size.x <= max_XSize || string.IsNullOrEmpty(strText))
							{
								if(string.IsNullOrEmpty(strText))
								{
									strText = arWords[nPos];
								}
								else
								{
									strText = strText + " " + arWords[nPos];
								}

								nPos++;
							}
							else
							{
								// Restores the last text that fitted. The word that did not fit is
								// not consumed (nPos is unchanged) and starts the next line.
								TxtMes.text = strText;
								F_break = true;
							}
							
						}
					}
					
				}
			}
		}

	}

	#region Fade

	/// <summary>
	/// Replaces only the RGB of the fade sprite and keeps its current alpha, so a fade in progress
	/// keeps its opacity. ObjFadeSp must already be set by InitSettingFadeSprite.
	/// </summary>
	public static void SetFadeRGB(float r, float g, float b)
	{
		fadeRGB.x = r;
		fadeRGB.y = g;
		fadeRGB.z = b;

		Vector4 V4Col;
		V4Col.x = r;
		V4Col.y = g;
		V4Col.z = b;
		V4Col.w = ObjFadeSp.GetComponent<SpriteRenderer>().color.a;

		ObjFadeSp.GetComponent<SpriteRenderer>().color = V4Col;
	}
	#endregion

	#region Loader scene

	/// <summary>
	/// Loads the persist scene at once. An empty persist name keeps the previous
	/// sceneNameAfterPersist but still becomes the current scene name passed to LoadScene.
	/// </summary>
	public static void LoadPersistScene(string persistsceneName, string sceneNameAfter)
	{
		if(persistsceneName.Length != 0)
		{
			sceneNameAfterPersist = sceneNameAfter;
		}

		sceneCurName = persistsceneName;

		SceneManager.LoadScene(persistsceneName);

		// Frees assets that the previous scene no longer uses once the new scene has replaced it.
		Resources.UnloadUnusedAssets();
	}

	/// <summary>
	/// With no_effClose true, tears down the current scene, saves, loads the next scene and sets up
	/// music and the opening fade straight away. With no_effClose false, it only locks the mouse,
	/// starts the closing camera animations and the fade-in, and closes the map and diary; no scene
	/// is loaded in that branch. no_effOpen applies only to the immediate branch and chooses
	/// between an animated fade-out and a parked fade sprite.
	/// </summary>
	public void ExitCurrentSceneAndLoadNext(string sceneName, bool no_effClose, bool no_effOpen = true)
	{
		// Refuses to change scene while scene exits are locked or an inventory object is still
		// flying.
		if(ControlMouseEvents.IsLockExitScene() || InventoryGlobFuncClass.isAnyObjectFlying()) return;

		//Пытаемся закрыть мини-план
		if((ManagerMiniPlan.GetOpenedMiniplanNumber() != -1) && !ManagerMiniPlan.bClosing && !ManagerMiniPlan.bOpening)
		{
			// An open miniplan that is not already animating is closed first. The whole request is
			// then re-sent as one space-separated string, for example "hall False True", to the
			// "ProcessExitCurrentSceneAndLoadNext" coroutine on the audio system, and this call
			// stops here.
			ManagerMiniPlan.CloseMiniPlan(false);
			
			string str_send = sceneName + " " + no_effClose.ToString() + " " + no_effOpen.ToString();
			ObjAudioSystem.GetComponent<sound_play_ctrl>().StartCoroutine("ProcessExitCurrentSceneAndLoadNext", str_send);

			return;
		}

		#region To do befor loading
		if(ObjSunFlare != null)
		{
			ObjSunFlare.SetActive(false);
			ObjSunFlare = null;
		}
		
		ManagerDialog.FastCloseTutorial();

		// An empty sceneName keeps the earlier target in sceneNextName.
		if(!string.IsNullOrEmpty(sceneName))
		{
			sceneNextName = sceneName;
		}
		#endregion
		
		if(no_effClose)
		{
#region OLD style		
			Debug.Log("in ExitCurrentSceneAndLoadNext opening " + sceneNextName);
			// Captured before LoadScene, while the old scene is still the active one.
			scenePrevName = SceneManager.GetActiveScene().name;
						
			ManagerDialog.CloseTitleWithEffect();

			// Leaving the map skips teardown, stopping sounds and saving, since the map is left
			// without tearing down or saving the gameplay scene.
			if(scenePrevName != enumerator_scene.map.ToString())
			{
				ManagerHelp.CloseAllHelpHint();

				ManagerMiniPlan.DeInitMiniPlansOnScenes();

				ManagerHog.DeInitHogManager();

				ManagerPackOperation.RemoveFromQueueAppearDisappearPack(null, true);

				ManagerPackOperation.RemoveFromQueueScalingPack(null, true);

				ManagerPackOperation.RemoveFromQueuePulsePack(null, true);

				ManagerPackOperation.RemoveFromQueueRipplePack(null, true);

				InventoryGlobFuncClass.SetBtnMapAndSkipHog(false);

				if (ManagerMinigame.F_mg_help_opened && !ManagerMinigame.F_mg_help_closing)
				{
					ManagerMinigame.CloseMgHelp();
				}

				//Стопим все звуки
				for (int chann = 1; chann < ManagerSound.DEF_Max_Count_Sound_Channels; chann++)
				{
					ManagerSound.StopSound((byte) chann);
				}

				// Leaving the double minigame resets its saved round to step 1 with no result
				// shown and no money taken, so the next visit starts fresh.
				if (scenePrevName == "double")
				{
					PStructSave_double.b_show_double_result = false;
					PStructSave_double.b_last_step_is_win = true;
					PStructSave_double.step = 1;
					PStructSave_double.b_player_took_money = false;
				}

				if(ManagerDialog.IsActiveEndOfMinigameWithEffect())
				{
					ManagerDialog.CloseFastEndOfMinigameWithEffect();
				}

				// Защита от сдвижки управления при правом клике мышкой , затем сразу левый клик, но перед загрузкой сцены - Ухода к меню
				F_deactivate_right_mouse_click = false;

				// Saves before the scene switch, while sceneCurName still names the scene being
				// left, so that scene is recorded as the last one played.
				ManagerGlobaLFunc.Instance.saveGame();
			}

			if(scenePrevName == enumerator_scene.persist.ToString())
			{
				PInterfaceCamera.enabled = true;
			}
			
			// Unity completes LoadScene on the next frame, so the rest of this method still runs
			// while the old scene's objects exist.
			SceneManager.LoadScene(sceneNextName);
			sceneCurName = sceneNextName;

			Resources.UnloadUnusedAssets();
			
			ManagerCursor.SetCursorType(ManagerCursor.En_typeCursor.idle, ManagerCursor.En_directionCursor.up);
						
			// On return from the map, the map's mouse lock is replaced by a full lock, and the map
			// camera runs its closing step.
			if(scenePrevName == enumerator_scene.map.ToString())
			{
				ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.map_scene, null);

				if(!ControlMouseEvents.isFullLocking())
				{
					ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.full, null);
				}

				PInterfaceCamera.enabled = true;
				PMapCamera.enabled = true;

				PMapCamera.GetComponent<map_camera>().EndClosingMap();
			}
			
			// Background music is left alone when going to or from the map or the minigame menu,
			// so it carries on across those screens.
			if((sceneName != enumerator_scene.map.ToString()) &&
			   (scenePrevName != enumerator_scene.map.ToString()) &&
			   (sceneName != enumerator_scene.minigame_menu.ToString()) &&
			   (scenePrevName != enumerator_scene.minigame_menu.ToString()))
			{
				bool bset_mus_flag;
				#region Bg music control
				#region New style

				//Определяем спец музыку
				string str_bg_diapason = UserDefinedClass.CGetMusicBgDiapazon(ManagerGlobaLFunc.sceneCurName, out bset_mus_flag);

				// Restarts the music when the new scene does not set the flag, and always on the
				// first scene. Otherwise only ambient effects are stopped and the current
				// background track goes on.
				if (!bset_mus_flag || !b_first_start_bg_music)
				{
					ManagerSound.StopAllEff_Ambient_Bg_Sound();
					
					b_first_start_bg_music = true;
					
					if (!string.IsNullOrEmpty(str_bg_diapason))
					{
						string[] diapason_grs = str_bg_diapason.Split(' ');
						if(diapason_grs.Length != 0)
						{
							// The first number of the range string picks the track. For example,
							// "3" plays "bg03" and "12" plays "bg12". int.Parse throws if that
							// token is not a number.
							int num_diapas = int.Parse(diapason_grs[0]);
							if (num_diapas < 9)
							{
								//bg0
								ManagerSound.PlaySound("bg0" + diapason_grs[0], 0);
							}
							else
							{
								//bg
								ManagerSound.PlaySound("bg" + diapason_grs[0], 0);
							}
						}
					}
				}
				else
				{
					ManagerSound.StopAllEff_Ambient_Sound();
				}
				#endregion
				#endregion
			}
						
			ManagerMoneyControl.ShowTotalWindow(true);
			
			SetMaskOpenedInterface(false, En_maskInterface.mghelp);

			// With an animated opening, the fade sprite is moved onto the Interface layer at z =
			// 0, the fade-out animation starts, and the mouse is fully locked.
			if(!no_effOpen)
			{
				bStartCameraOpenEffect = true;
				ObjFadeSp.SetActive(true);
				ObjFadeSp.layer = LayerMask.NameToLayer("Interface");
				Vector3 V3Pos;
				V3Pos = ObjFadeSp.transform.position;
				V3Pos.z = 0;
				ObjFadeSp.transform.position = V3Pos;
				animator_fade_sp.SetTrigger("F_start_fade_out");

				if(!ControlMouseEvents.isFullLocking())
				{
					ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.full, null);
				}
			}
			else
			{	
				// Without an opening effect, the fade sprite is parked on the Default layer at z =
				// 2.
				ObjFadeSp.layer = LayerMask.NameToLayer("Default");

				Vector3 V3Pos;
				V3Pos = ObjFadeSp.transform.position;
				V3Pos.z = 2f;
				ObjFadeSp.transform.position = V3Pos;
			}
#endregion		
		}
		else
		{
			// The lock is set before the closing animations start, so no click can act on the
			// scene that is closing.
			ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.full, null);

			Debug.Log("in ExitCurrentSceneAndLoadNext closing " + sceneCurName);
			//Закрываем эффектами, подключая нужные камеры визго
			foreach (Camera CurrentCam in ListCamerasMovingOnExitScene)
			{
				CurrentCam.GetComponent<Animator>().SetTrigger("F_start_show_closing");
			}
			
			ObjFadeSp.SetActive(true);
			ObjFadeSp.layer = LayerMask.NameToLayer("Interface");
			Vector3 V3Pos;
			V3Pos =  ObjFadeSp.transform.position;
			V3Pos.z = 0;
			ObjFadeSp.transform.position = V3Pos;
			animator_fade_sp.SetTrigger("F_start_fade_in");

			if (IsInterfaceOpened(En_maskInterface.map))
			{
				ManagerMap.CloseMap();
			}

			if(IsInterfaceOpened(En_maskInterface.diary))
			{
				ManagerDiary.CloseDiary();
			}
			
			// Before going to the double minigame, the current scene's handler supplies the scene
			// to return to. GetSceneAfterDoubleHandler must be registered by RegisterSceneOnLoad,
			// or this call throws.
			if(string.Compare(sceneNextName, "double") == 0)
			{
				PStructSave_double.returnSceneNameAfterDouble = GetSceneAfterDoubleHandler();
			}

			// Music fades out softly unless the minigame menu is involved on either side or the
			// cross-location music flag is set.
			if ((sceneNextName != enumerator_scene.minigame_menu.ToString()) && (sceneCurName != enumerator_scene.minigame_menu.ToString()) &&
			    (ManagerSound.bCrossLocationBg == false))
			{
				ManagerSound.SoftStopBgMusic();
			}
		}
	}
	#endregion
	#region Player operation

	/// <summary>
	/// Makes sc_name the current player, creating the player and their scene structures if no entry
	/// has that name. It then clears UserDefinedClass's cached scene structures, reloads the shared
	/// settings structures and applies the sound settings and money display. An empty name does
	/// nothing.
	/// </summary>
	public void OpenPlayer(string sc_name)
	{
		bool F_is_exist = false;

		if(sc_name.Length == 0) return;

		GameObject ObjHello = GameObject.Find("HelloText");
		// The greeting is optional, so a missing "HelloText" object or greeting text is ignored
		// through the caught NullReferenceException.
		try
		{
			xml_processing.ReadTagFromXmlFile(En_typeXml.messages, "CText_hello_in_main_menu");
			string str_tmp = xml_processing.GetXmlAttrValue(0) + " " + sc_name;
			ObjHello.GetComponent<TextMesh>().text = str_tmp;
		}
		catch(System.NullReferenceException)
		{}
		//Если новый игра возможно дополнить сразу начальными объектами

		if (MainMenuGlobClass.F_need_create_new_player)
		{
			MainMenuGlobClass.F_need_create_new_player = false;	
			
			// A save system is created only in the new-player case. In any other case PSaveLoadSys
			// must already be loaded, or the next line throws.
			if (PSaveLoadSys == null)
			{
				PSaveLoadSys = new SaveLoadSystem();
			}
		}
		PSaveLoadSys.CurPlayer = sc_name;

		foreach(PlayerGame PGCur in PSaveLoadSys.ListPlayers)
		{
			if(string.Compare(PGCur.PlayerName, sc_name) == 0)
			{
				PCurrPlayerGame = PGCur;
				F_is_exist = true;
				break;
			}
		}

		
		// A new player is appended to the list, and PCreateSaveStruct.FormSetOfSavingScenes is
		// called to build that player's scene structures.
		if(!F_is_exist)
		{
			PCurrPlayerGame = new PlayerGame();
			
			PSaveLoadSys.ListPlayers.Add(PCurrPlayerGame);
			
			PCurrPlayerGame.PlayerName = sc_name;
			
			PCreateSaveStruct.FormSetOfSavingScenes();
		}

		//Очищаем юзер класса перед созданием

		System.Reflection.FieldInfo[] ArrFieldInfo;
		
		string strTmp;
		Type PGenClassType;
		
		PGenClassType = typeof(UserDefinedClass);

		// Uses reflection to set to null every public static field of UserDefinedClass whose name
		// contains "PStrSave_scene", including inherited ones. Those fields then point at no
		// structure of the previous player.
		ArrFieldInfo = PGenClassType.GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.FlattenHierarchy);
		
		foreach(System.Reflection.FieldInfo FInfo in ArrFieldInfo)
		{
			strTmp = FInfo.Name;
			
			if(strTmp.Contains("PStrSave_scene"))
			{
				FInfo.SetValue(null, null);
			}
		}


		// These casts give null when the player has no structure of that name. The settings calls
		// below then throw on a null PStrCurThrowScenes.
		PStrCurThrowScenes = (StructThrowScenes) ManagerGlobaLFunc.Instance.GetSaveSceneStruct("throw_scene");
		PStructSave_main_menu = (StructSave_main_menu) ManagerGlobaLFunc.Instance.GetSaveSceneStruct("main_menu");
		PStructSave_double = (StructSave_double) ManagerGlobaLFunc.Instance.GetSaveSceneStruct("double");
		ManagerSound.SetMuteEffSounds(PStrCurThrowScenes.soundMuting);
		ManagerSound.SetVolumeEffectSounds(PStrCurThrowScenes.soundVolume);
		
		ManagerSound.SetVolumeBgMusic(PStrCurThrowScenes.musicVolume);
		ManagerSound.SetMuteBgMusic(PStrCurThrowScenes.musicMuting);

		ManagerSound.SetMuteAmbient(PStrCurThrowScenes.ambientMuting);
		ManagerSound.SetVolumeLoopSounds(PStrCurThrowScenes.ambientVolume);

		if(ManagerMoneyControl.PMoneyFieldTotalObj != null)
		{
			ManagerMoneyControl.PMoneyFieldTotalObj.GetComponent<TextMesh>().text = PStrCurThrowScenes.totalMoney.ToString();
		}

		ManagerDiary.ReloadDiary();
	}

	/// <summary>
	/// Clears CurPlayer if it names this player, then removes the first entry with this name. The
	/// break is required because changing the list would make the foreach throw on its next step.
	/// Nothing is written to disk here.
	/// </summary>
	public void DeletePlayer(string playerName)
	{
		if(string.Compare(PSaveLoadSys.CurPlayer, playerName) == 0)
		{
			PSaveLoadSys.CurPlayer = string.Empty;
		}
		foreach(PlayerGame PGCur in PSaveLoadSys.ListPlayers)
		{
			if(string.Compare(PGCur.PlayerName, playerName) == 0)
			{
				PSaveLoadSys.ListPlayers.Remove(PGCur);
				break;
			}
		}
	}

	public string GetCurrentPlayerName()
	{
		if (PSaveLoadSys != null)
		{
			return PSaveLoadSys.CurPlayer;
		}
		return string.Empty;
	}

	/// <summary>
	/// An index at or past the number of players returns an empty string, as does a missing save
	/// system.
	/// </summary>
	public string GetPlayerNameByIndex(int Index)
	{
		if (PSaveLoadSys != null)
		{
			if(PSaveLoadSys.ListPlayers.Count > Index)
			{
				return PSaveLoadSys.ListPlayers[Index].PlayerName;
			}
		}
		return string.Empty;
	}

	public int GetPlayersCount()
	{
		if (PSaveLoadSys != null)
		{
			return PSaveLoadSys.ListPlayers.Count;
		}
		return 0;
	}

	/// <summary>
	/// Checks, by the name each ISaveScenes entry reports, whether the current player already has a
	/// structure for sc_name. If not, sends "InitSaveStruct_" + sc_name (for example
	/// "InitSaveStruct_hall") through Unity's SendMessage to the PCreateSaveStruct object. A player
	/// must be open, or PCurrPlayerGame is null and this throws.
	/// </summary>
	public void AddSceneToSaveSystem(string sc_name)
	{
		int nCountStr;
		bool F_is_exist = false;
		
		//Проверяем существует ли сцена уже в сейвах
		for(nCountStr = 0; nCountStr < PCurrPlayerGame.iListSceneStructure.Count; nCountStr++)
		{
			ISaveScenes ISV = (ISaveScenes) PCurrPlayerGame.iListSceneStructure[nCountStr];
			string curSceneTmp = ISV.GetStructSceneName();
			
			if(string.Compare(sc_name, curSceneTmp) == 0)
			{
				F_is_exist = true;
				break;
			}
		}
		
		//если сцены еще нет в сейвах игрока добавляем новую запись
		if(!F_is_exist)
		{
			PCreateSaveStruct.SendMessage("InitSaveStruct_" + sc_name);
		}
	}

	/// <summary>
	/// Appends without a duplicate check; AddSceneToSaveSystem is the method that checks for an
	/// existing entry before asking for one.
	/// </summary>
	public void AddSaveStructToCurPlayerList(object ObjStr)
	{
		PCurrPlayerGame.iListSceneStructure.Add(ObjStr);
	}
	
	/// <summary>
	/// Linear search through the current player's structures; the first one whose reported name
	/// matches exactly is returned. The result is null when no player is open or no name matches.
	/// Callers cast it to the concrete structure type.
	/// </summary>
	public object GetSaveSceneStruct(string sc_name)
	{
		if (PCurrPlayerGame != null)
		{
			int nCountStr;

			for(nCountStr = 0; nCountStr < PCurrPlayerGame.iListSceneStructure.Count; nCountStr++)
			{
				ISaveScenes ISV = (ISaveScenes) PCurrPlayerGame.iListSceneStructure[nCountStr];
				if(string.Compare(sc_name, ISV.GetStructSceneName()) == 0)
				{
					return PCurrPlayerGame.iListSceneStructure[nCountStr];
				}
			}
		}

		return null;
	}

	/// <summary>
	/// Rebuilds the Windows relative path as the fixed folder, Application.productName and
	/// "gamesave.sav". It must run before loadGame or saveGame, or those use only the bare folder
	/// path.
	/// </summary>
	public static void FormSavePath()
	{
		save_path = "\\TalmeLor\\" + Application.productName + "\\gamesave.sav";
	}

	/// <summary>
	/// Writes the whole PSaveLoadSys tree as UTF-8 XML, replacing any existing file, but only when
	/// the current scene has a name and UserDefinedClass does not list it as unsaving. serializer
	/// must already exist, which LoadGameState guarantees.
	/// </summary>
	public void saveGame()
	{
		string curSceneName;

		if (!string.IsNullOrEmpty(ManagerGlobaLFunc.sceneCurName))
		{
			curSceneName = ManagerGlobaLFunc.sceneCurName;
		}
		else
		{
			curSceneName = string.Empty;
		}

		if(!UserDefinedClass.IfSceneIsUnsaving(curSceneName) && curSceneName != string.Empty)
		{
			// The main menu is never stored as the last scene, so the record keeps the last
			// gameplay scene.
			if(curSceneName != enumerator_scene.main_menu.ToString())
			{
				PStrCurThrowScenes.sceneName = curSceneName;
			}
			
			
			string save_path_tmp = string.Empty;
			// Windows uses the roaming application-data folder plus save_path. macOS, the macOS
			// editor and iOS use persistentDataPath plus save_file. Other platforms leave the path
			// empty.
			if (Application.platform == RuntimePlatform.WindowsPlayer || Application.platform == RuntimePlatform.WindowsEditor)
			{
				save_path_tmp = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + save_path;
			}
			else if (Application.platform == RuntimePlatform.OSXPlayer || Application.platform == RuntimePlatform.OSXEditor || Application.platform == RuntimePlatform.IPhonePlayer)
			{
				save_path_tmp = Application.persistentDataPath + Path.DirectorySeparatorChar + save_file;
			}

			string str_tmp = Path.GetDirectoryName(save_path_tmp);
			
			// The folder is created when the file is missing. Directory.CreateDirectory does
			// nothing if the folder already exists.
			if(!File.Exists(save_path_tmp))
			{
				Directory.CreateDirectory(str_tmp);
			}

			if (String.IsNullOrEmpty(save_path_tmp))
				return;


			// An empty prefix and namespace stop XmlSerializer from writing the default xsi and
			// xsd namespace declarations on the root element.
			XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
			ns.Add("", "");

			// FileMode.Create truncates an existing file, so each save fully replaces the previous
			// one.
			FileStream fs = new FileStream(save_path_tmp, FileMode.Create);
			StreamWriter writer = new StreamWriter(fs, System.Text.Encoding.UTF8);

			serializer.Serialize(writer, PSaveLoadSys, ns);

			fs.Close();
		}
	}
	
	/// <summary>
	/// Reads the save file with the shared serializer, which LoadGameState or
	/// GetFullScreenModeAtStartUp must have created. It returns null when the file does not exist,
	/// which includes platforms that get no path, or when the root is not a SaveLoadSystem.
	/// </summary>
	public static SaveLoadSystem loadGame()
	{	
		SaveLoadSystem tmpSavedGame;	
		
		string str_path = string.Empty;	
		if (Application.platform == RuntimePlatform.WindowsPlayer || Application.platform == RuntimePlatform.WindowsEditor)
		{
			str_path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + save_path;
		}
		else if (Application.platform == RuntimePlatform.OSXPlayer || Application.platform == RuntimePlatform.OSXEditor || Application.platform == RuntimePlatform.IPhonePlayer)
		{
			str_path = Application.persistentDataPath + Path.DirectorySeparatorChar + save_file;
		}
		
		if(!File.Exists(str_path))
		{
			return null;
		}

		FileStream fs = new FileStream(str_path, FileMode.Open);
		tmpSavedGame = serializer.Deserialize(fs) as SaveLoadSystem;
		fs.Close();

		return tmpSavedGame;

	}
	#endregion

	#region IMouseAttaching interface

	/// <summary>
	/// Returns the IMouseAttaching component of the object currently held by the cursor. It returns
	/// null when nothing is held or that object has no such component.
	/// </summary>
	public static IMouseAttaching GetScriptAttachedInterface()
	{
		if(ManagerCursor.AttachedObjToCursor != null)
		{
			return ManagerCursor.AttachedObjToCursor.GetComponent(typeof (IMouseAttaching)) as IMouseAttaching;
		}
		
		return null;
	}
	#endregion

	/// <summary>
	/// Toggles the SpriteRenderer if there is one, otherwise the MeshRenderer. An object with
	/// neither, or a null object, is left unchanged. The object stays active, so its scripts keep
	/// running.
	/// </summary>
	public static void SetVisible(GameObject gObj, bool visible)
	{
		if(gObj == null) return;

		SpriteRenderer SpRend = gObj.GetComponent<SpriteRenderer>();
		if(SpRend != null)
		{
			SpRend.enabled = visible;
		}
		else
		{
			MeshRenderer MRend = gObj.GetComponent<MeshRenderer>();
			if(MRend != null)
			{
				MRend.enabled = visible;
			}
		}
	}

	#region Scene functions

	public static void RegisterSceneOnLoad(sceneTemplateClass sceneClass)
	{
		// Each newly loaded scene calls this to point every global callback at its own handlers. A
		// null scene class leaves the previous scene's handlers in place.
		if(sceneClass != null)
		{
			//Регистрируем делегат при клике на кнопку помощи
			HelpPressingHandler = sceneClass.HelpHintPressing;
			//Регистрируем делегат при клике на кнопку пропуска мини-игры со столика
			PressingBtnSkipHogHandler = sceneClass.onPressingBtnSkipHog;
			//Обработчик  нажатия на кнопку пропуска активной мини-игры
			PressingBtnSkipMinigameHandler = sceneClass.onPressSkipMinigame;
			//Обработчик окончания перемещения панели с кнопками столика
			IntefaceEndSwimmingHandler = sceneClass.IntefaceEndSwimming;
			//Обработчик смены фразы в диалоге
			DialogPhrazeChangedHandler = sceneClass.DialogPhrazeChanged;
			//Обработчик запроса на мелодию фона для минигры
			GetNextSpecialBgMusicHandler = sceneClass.GetNextSpecialBgMusic;
			//Обработчик запроса на сцену после минигры ДАБЛ
			GetSceneAfterDoubleHandler = sceneClass.GetSceneAfterDouble;
			//Обработчик конца проигрывания заголовка окончания минигры
			OnEndShowTitleEndMinigameHandler = sceneClass.OnEndShowTitleEndMinigame;
			//Обработчик конца проигрывания запроса на удвоение в минигре ДАБЛ
			OnEndTakingAskDoubleMoneyHandler = sceneClass.OnEndTakingAskDoubleMoney;
			//Обработчик конца открытия сцены и затемнения
			OnEndOpeningAndFadeOutSceneHandler = sceneClass.OnEndOpeningAndFadeOutScene;
			//Обработчик конца окончания минигры
			OnEndShowEndOfMgHandler = sceneClass.OnEndShowEndOfMg;
			//Обработчик попадания вещи в инвентарь
			OnArriveToInventoryHandler = sceneClass.OnArriveToInventory;
			//Обработчик закрытия окна помощи в минигре
			OnHelpMinigameClosedHandler = sceneClass.OnHelpMinigameClosed;
			//Обработчик закрытия меню с игровыми сценами
			OnClosedMenuOptionsOnSceneHandler = sceneClass.OnClosedMenuOptionsOnScene;
			//Обработчик открытия меню с игровыми сценами
			OnOpenMenuOptionsOnSceneHandler = sceneClass.OnOpenMenuOptionsOnScene;
			//Обработчик открытия решеток в столике с мелочью
			OnStartOpenHogGateHandler = sceneClass.OnStartOpenHogGate;
			//Обработчик щелчка по одному из итемов в столике с мелочевкой
			OnMouseClickHogItemHandler = sceneClass.OnMouseClickHogItem;
			//Обработчик закрытия обучения
			OnTutorialClosedHandler = sceneClass.OnTutorialClosed;
			//Обработчик закрытия дневника
			OnDiaryClosedHandler = sceneClass.OnDiaryClosed;
			//Обработчик вызова из диалога остановки игрового процесса
			PauseControlGamePlayHandler = sceneClass.PauseControlGamePlay;
		}
	}
	#endregion

	#region Mask of opened interface
	/// <summary>
	/// Sets or clears the given flag bits in the open-interface mask. Other bits are untouched, so
	/// clearing a flag that is not set does nothing.
	/// </summary>
	public static void SetMaskOpenedInterface(bool bset, En_maskInterface mask)
	{
		if(bset)
		{
			maskOpenedInterface |= mask;
		}
		else
		{
			maskOpenedInterface &= ~mask;
		}
	}
	
	/// <summary>
	/// Compares numerically, not bit by bit: the request passes only when the whole mask is smaller
	/// than reqMask. For example, with flags 1 and 2 open (mask 3), a request for 4 passes, but a
	/// request for 2 is refused, and so is a request for 1.
	/// </summary>
	public static bool CanOpenInterface(En_maskInterface reqMask)
	{
		if(maskOpenedInterface < reqMask)
		{
			return true;
		}        
		
		return false;
	}
	
	/// <summary>
	/// True if any bit of reqMask is currently set, so a combined request asks "is any of these
	/// open".
	/// </summary>
	public static bool IsInterfaceOpened(En_maskInterface reqMask)
	{
		if((maskOpenedInterface & reqMask) != 0)
		{
			return true;
		}        
		
		return false;
	}

	public static bool IsAnyInterfaceOpened()
	{
		if((int)maskOpenedInterface != 0)
		{
			return true;
		}        

		return false;
	}
	#endregion

	/// <summary>
	/// Does nothing inside the editor. Perspective cameras get the full viewport, and orthographic
	/// cameras get CurAspectRatio. That value is set by InitGameResolutionOnStart, so this has to
	/// run after it.
	/// </summary>
	public static void InitCameraAspectRatioOnStart(Camera cam)
	{
		if(Application.platform == RuntimePlatform.OSXEditor || Application.platform == RuntimePlatform.WindowsEditor) return;

			if (!cam.orthographic)
			{
				cam.rect = new Rect(0f, 0f, 1f, 1f);
			}
			else
			{
				cam.aspect = CurAspectRatio;
			}
	}

	#region Aspect ratio functions

	/// <summary>
	/// Chooses between 4:3 and the 1366:768 aspect, applies it to every orthographic camera, sizes
	/// the window or switches to fullscreen, and scales the fade sprite to cover the view. With
	/// b_Onstart true it reads the saved fullscreen flag and captures the monitor resolution. Later
	/// calls pass the mode directly and reuse the captured resolution.
	/// </summary>
	public static void InitGameResolutionOnStart(Camera cam, bool b_Onstart, bool b_fullscr = false)
	{
		float maxWidthHeightAspect;
		bool use_FullScreen = true;
		if (b_Onstart)
		{
			use_FullScreen = Instance.GetFullScreenModeAtStartUp();
			ResolOfMonitor = Screen.currentResolution;
		}
		else
		{
			use_FullScreen = b_fullscr;
		}

		float ResolOfMonitorAspect = (float) (ResolOfMonitor.width)/ResolOfMonitor.height;
        // The aspect is rounded to two decimals before comparing. For example, 1280×1024 gives
        // 1.25, below 1.48, and 1920×1080 gives 1.78, so that monitor gets the wide aspect.
        float resolOfMonitorAspect = Mathf.Round(ResolOfMonitorAspect * 100) / 100;//Округляем до сотых
		if (UserDefinedClass.GetTabuForUsingWideScreen())
		{
			maxWidthHeightAspect = 4f/3;
			WideScreenMode = false;
		}
		else if(resolOfMonitorAspect < 1.48f)
		{
			// A narrow monitor gets 4:3 in fullscreen or when it is too narrow for the wide
			// template. Only a wide enough window on it uses the wide aspect.
			if (ResolOfMonitor.width < UserDefinedClass.DEF_ResX_wide_shabl - UserDefinedClass.DEF_WideScr_Access || use_FullScreen)
			{
				maxWidthHeightAspect = 4f/3;
				WideScreenMode = false;
			}
			else
			{
				maxWidthHeightAspect = 1366f/768;
				WideScreenMode = true;
			}
		}
		else
		{
			maxWidthHeightAspect = 1366f/768;
			WideScreenMode = true;
		}

		#region Установка Aspect для камер
		// Covers the cameras that are enabled now. The stored camera references below are set as
		// well, so cameras that are disabled at this moment also get the aspect.
		foreach(Camera ArrCam in Camera.allCameras)
		{
			if(!ArrCam.orthographic) continue;
			
			ArrCam.aspect = maxWidthHeightAspect;
		}
		
		if((PFadeCamera != null) && (PFadeCamera.orthographic))
		{
			PFadeCamera.aspect = maxWidthHeightAspect;
		}

		if((PMenuCamera != null) && (PMenuCamera.orthographic))
		{
			PMenuCamera.aspect = maxWidthHeightAspect;
		}
		
		if((PInterfaceCamera != null) && (PInterfaceCamera.orthographic))
		{
			PInterfaceCamera.aspect = maxWidthHeightAspect;
		}

		if((PMiniplanCamera != null) && (PMiniplanCamera.orthographic))
		{
			PMiniplanCamera.aspect = maxWidthHeightAspect;
		}

		if((PDiaryCamera != null) && (PDiaryCamera.orthographic))
		{
			PDiaryCamera.aspect = maxWidthHeightAspect;
		}

		if((PMapCamera != null) && (PMapCamera.orthographic))
		{
			PMapCamera.aspect = maxWidthHeightAspect;
		}

		if((PAddMainCamera != null) && (PAddMainCamera.orthographic))
		{
			PAddMainCamera.aspect = maxWidthHeightAspect;
		}
		#endregion

		//На старте доп для окна
		CurAspectRatio = maxWidthHeightAspect;

		// In windowed wide mode the window is the template size when the monitor has room for it,
		// and otherwise is shrunk to fit. Windowed 4:3 mode does not call SetResolution.
		// Fullscreen always uses the monitor's own resolution.
		if (!use_FullScreen)
		{
			if (WideScreenMode)
			{
				//определяем к какой разрешае ближе монитор и производим корректировку окна игры
				if (ResolOfMonitor.width >= UserDefinedClass.DEF_ResX_wide_shabl)
				{
					if (ResolOfMonitor.height >= UserDefinedClass.DEF_ResY)
					{
						Screen.SetResolution(UserDefinedClass.DEF_ResX_wide_shabl, UserDefinedClass.DEF_ResY, use_FullScreen);
					}
					else
					{
						// Shrinks by height and keeps the template aspect. For example, with a
						// 1366×768 template on a 1600×720 monitor: 1366 × 720 / 768 ≈ 1280, so the
						// window is 1280×720.
						Screen.SetResolution((int) (UserDefinedClass.DEF_ResX_wide_shabl * ResolOfMonitor.height / UserDefinedClass.DEF_ResY),
							ResolOfMonitor.height, use_FullScreen);
					}
				}
				else
				{
					if (ResolOfMonitor.height >= UserDefinedClass.DEF_ResY)
					{
						Screen.SetResolution(ResolOfMonitor.width,
							(int) (UserDefinedClass.DEF_ResY * ResolOfMonitor.width / UserDefinedClass.DEF_ResX_wide_shabl), use_FullScreen);
					}
					else
					{
						// When the monitor is smaller than the template in both directions, the
						// branch is chosen by comparing the width ratio with the height ratio.
						if (ResolOfMonitor.width / (float) UserDefinedClass.DEF_ResX_wide_shabl > ResolOfMonitor.height / (float) UserDefinedClass.DEF_ResY)
						{
							Screen.SetResolution((int) (ResolOfMonitor.width * ResolOfMonitor.height / UserDefinedClass.DEF_ResY), ResolOfMonitor.height, use_FullScreen);
						}
						else
						{
							Screen.SetResolution(ResolOfMonitor.width,
								(int) (ResolOfMonitor.height * ResolOfMonitor.width / UserDefinedClass.DEF_ResX_wide_shabl), use_FullScreen);
						}
					}
				}
			}
		}
		else
		{
			Screen.SetResolution(ResolOfMonitor.width, ResolOfMonitor.height, use_FullScreen);
		}
			
		//Корректировка fade для заполнения всего экрана(из за наличия удвоения в минигре)
		if(ObjFadeSp != null)
		{
			// The fade sprite is scaled so that it spans twice the main camera's visible width and
			// height, plus 0.5. For example, with orthographicSize 3.84, aspect 16:9 and a 1×1
			// sprite at scale 1: x = 2 × 1.778 × 3.84 + 0.5 ≈ 14.15 and y = 2 × 3.84 + 0.5 = 8.18.
			float objSizeX = ObjFadeSp.GetComponent<Renderer>().bounds.size.x;
			float objSizeY = ObjFadeSp.GetComponent<Renderer>().bounds.size.y;
			
			Vector3 V3ScaleTmp = ObjFadeSp.transform.localScale;
			
			float cameraHeight = Camera.main.orthographicSize;
			
			// The height used is never smaller than the sprite's current height, so the computed y
			// factor is at least 2 × current scale.
			if(cameraHeight < objSizeY) cameraHeight = objSizeY;
			
			V3ScaleTmp.x = 2*((Camera.main.aspect * cameraHeight)/objSizeX) * ObjFadeSp.transform.localScale.x + 0.5f;
			V3ScaleTmp.y = 2*(cameraHeight/objSizeY) * ObjFadeSp.transform.localScale.y + 0.5f;
			
			ObjFadeSp.transform.localScale = V3ScaleTmp;
		}
	}
	#endregion

	#region ScreenCapture

	/// <summary>
	/// Turns two corners into a rectangle, for example (100,50) and (300,250) into Rect(100, 50,
	/// 200, 200). The capture itself is done by the interface_camera component on the interface
	/// camera.
	/// </summary>
	public static void MakeTextureFromScreenArea(float startX, float startY, float endX, float endY, GameObject Mesh3dObj)
	{
		RectTextureScrCapture = new Rect(startX, startY, endX - startX, endY - startY);
		
		PInterfaceCamera.gameObject.GetComponent<interface_camera>().StartMakeScreenAreaToTexture(Mesh3dObj, RectTextureScrCapture);
	}

	/// <summary>
	/// Puts the captured texture on the target object's MeshRenderer material; reading material
	/// gives that renderer its own material instance.
	/// </summary>
	public static void OnCallBackScrTexture(Texture2D PTexture, GameObject Obj3d)
	{
		Obj3d.GetComponent<MeshRenderer>().material.mainTexture = PTexture;
	}
	#endregion

	/// <summary>
	/// Resets the current player's progress but keeps their achievements. It copies the main-menu
	/// achievement states, deletes the player, then reopens the same name, which creates a fresh
	/// player with new scene structures, and writes the states into the new structure.
	/// </summary>
	public void EndofGame()
	{
		StructSave_main_menu PStructSave_main_menu = (StructSave_main_menu) ManagerGlobaLFunc.Instance.GetSaveSceneStruct("main_menu");
		// The temporary buffer holds 30 entries. CopyTo throws if the saved array is longer.
		int[] AchievStatesTmp = new int[30];
		PStructSave_main_menu.AchievStates.CopyTo(AchievStatesTmp, 0);
		string str_name = GetCurrentPlayerName();
		DeletePlayer(str_name);
		// OpenPlayer finds no entry with this name after the deletion, so it takes the new-player
		// path.
		OpenPlayer(str_name);
		PStructSave_main_menu = (StructSave_main_menu) ManagerGlobaLFunc.Instance.GetSaveSceneStruct("main_menu");
		// The local PStructSave_main_menu hides the static field of the same name; both refer to
		// the structure that OpenPlayer has just loaded.
		AchievStatesTmp.CopyTo(PStructSave_main_menu.AchievStates, 0);
	}
}
