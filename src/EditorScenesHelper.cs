/*
 * Holds static glue code for a Unity game. ManagerCallBackClass keeps scene09 object references
 * that its SetRef_ methods fill in. It then plays a two-step sequence, VzryvBegin followed by
 * AfterVzryv, which swaps the intact objects for their counterparts. A set of [Serializable] save
 * classes each implement ISaveScenes by returning structName, and hold per-scene state as public
 * fields for XML serialization. UserDefinedClass holds game-specific lookups and settings, and
 * particle_home_show_class registers a persistent hidden template that StartHomeShowParticle
 * clones on demand.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml.Serialization;
using System;

/// <summary>
/// All references live in static fields, so they are shared by every caller and persist until
/// overwritten. Each SetRef_ method must have stored a live object before VzryvBegin or AfterVzryv
/// uses that field. Otherwise the call fails on a null or destroyed reference.
/// </summary>
public static class ManagerCallBackClass
{
		private static ManagerGlobaLFunc PMClobalFunc;
		public static GameObject PRedGunShot3_sc09;
		public static GameObject PGammaBeam_pushka_sc09;
		private static GameObject Ppushka_vzryv_1_sc09;
		private static GameObject Ppushka_vzryv_2_sc09;
		private static GameObject Ppushka_vzryv_3_sc09;
		private static GameObject Ppushka_sc09;
		public static GameObject PFlameThrower_sc09;
		private static GameObject PFireTornado_sc09;
		private static GameObject PTemplateDetonat_sc09;
		private static GameObject PTemplateDetonat2_sc09;
		/// <summary>
		/// These are the spawn points for the two detonator clones. SetRef_Detonator_Pushka_sc09
		/// sets them together with their templates.
		/// </summary>
		private static Vector3 pos1_detonat_sc09;
		private static Vector3 pos2_detonat_sc09;
		public static GameObject PExplosStolb1_sc09;
		public static GameObject PExplosStolb2_sc09;
		public static GameObject PExplosStolb3_sc09;
		public static GameObject PStolb1_sc09;
		public static GameObject PStolb2_sc09;
		public static GameObject PStolb3_sc09;
		public static GameObject PStolb1_Vzryv_sc09;
		public static GameObject PStolb2_Vzryv_sc09;
		public static GameObject PStolb3_Vzryv_sc09;
		public static GameObject PProvoda1_sc09;
		public static GameObject PProvoda2_sc09;
		public static GameObject PProvoda3_sc09;
		public static GameObject PSmokeStolb1_sc09;
		public static GameObject PSmokeStolb2_sc09;
		public static GameObject PSmokeStolb3_sc09;

		public static void SetRef_RedGunShot3_sc09 (GameObject gObj)
		{
				PRedGunShot3_sc09 = gObj;
				// Besides storing the reference, this setter is the one place in the class that
				// caches ManagerGlobaLFunc.Instance.
				PMClobalFunc = ManagerGlobaLFunc.Instance;
		}

		public static void SetRef_GammaBeam_pushka_sc09 (GameObject gObj)
		{
				PGammaBeam_pushka_sc09 = gObj;
		}

		public static void SetRef_Ppushka_vzryv_1_sc09 (GameObject gObj)
		{
				Ppushka_vzryv_1_sc09 = gObj;
		}

		public static void SetRef_Ppushka_vzryv_2_sc09 (GameObject gObj)
		{
				Ppushka_vzryv_2_sc09 = gObj;
		}

		public static void SetRef_Ppushka_vzryv_3_sc09 (GameObject gObj)
		{
				Ppushka_vzryv_3_sc09 = gObj;
		}

		public static void SetRef_Ppushka_sc09 (GameObject gObj)
		{
				Ppushka_sc09 = gObj;
		}

		public static void SetRef_PFlameThrower_sc09 (GameObject gObj)
		{
				PFlameThrower_sc09 = gObj;
		}

		public static void SetRef_PFireTornado_sc09 (GameObject gObj)
		{
				PFireTornado_sc09 = gObj;
		}

		/// <summary>
		/// Templates and positions arrive in one call, so VzryvBegin always pairs the first
		/// template with pos1_v3 and the second with pos2_v3.
		/// </summary>
		public static void SetRef_Detonator_Pushka_sc09 (GameObject GTemplateObj, GameObject GTemplate2Obj, Vector3 pos1_v3, Vector3 pos2_v3)
		{
				PTemplateDetonat_sc09 = GTemplateObj;
				PTemplateDetonat2_sc09 = GTemplate2Obj;
				pos1_detonat_sc09 = pos1_v3;
				pos2_detonat_sc09 = pos2_v3;
		}

		public static void SetRef_Explosion_sc09 (GameObject ObjExplosStolb1, GameObject ObjExplosStolb2, GameObject ObjExplosStolb3)
		{
				PExplosStolb1_sc09 = ObjExplosStolb1;
				PExplosStolb2_sc09 = ObjExplosStolb2;
				PExplosStolb3_sc09 = ObjExplosStolb3;
		}

		public static void SetRef_Stolb1_sc09 (GameObject ObjStolb1)
		{
				PStolb1_sc09 = ObjStolb1;
		}

		public static void SetRef_Stolb1_Vzryv_sc09 (GameObject ObjStolb1)
		{
				PStolb1_Vzryv_sc09 = ObjStolb1;
		}

		public static void SetRef_Stolb2_sc09 (GameObject ObjStolb2)
		{
				PStolb2_sc09 = ObjStolb2;
		}

		public static void SetRef_Stolb2_Vzryv_sc09 (GameObject ObjStolb2)
		{
				PStolb2_Vzryv_sc09 = ObjStolb2;
		}

		public static void SetRef_Stolb3_sc09 (GameObject ObjStolb3)
		{
				PStolb3_sc09 = ObjStolb3;
		}

		public static void SetRef_Stolb3_Vzryv_sc09 (GameObject ObjStolb3)
		{
				PStolb3_Vzryv_sc09 = ObjStolb3;
		}

		public static void SetRef_Provoda1_sc09 (GameObject ObjProvoda)
		{
				PProvoda1_sc09 = ObjProvoda;
		}

		public static void SetRef_Provoda2_sc09 (GameObject ObjProvoda)
		{
				PProvoda2_sc09 = ObjProvoda;
		}

		public static void SetRef_Provoda3_sc09 (GameObject ObjProvoda)
		{
				PProvoda3_sc09 = ObjProvoda;
		}

		public static void SetRef_SmokeStolb1_sc09 (GameObject ObjSmoke)
		{
				PSmokeStolb1_sc09 = ObjSmoke;
		}

		public static void SetRef_SmokeStolb2_sc09 (GameObject ObjSmoke)
		{
				PSmokeStolb2_sc09 = ObjSmoke;
		}

		public static void SetRef_SmokeStolb3_sc09 (GameObject ObjSmoke)
		{
				PSmokeStolb3_sc09 = ObjSmoke;
		}

		public static void OnEndCameraShake (Camera cam)
		{
				if (ManagerGlobaLFunc.sceneCurName == "scene09") {
				}
		}

		/// <summary>
		/// Spawns two clones from the stored templates and hides the flame thrower and fire
		/// tornado. It hands two pieces to 2D physics with an explosion impulse and then starts a
		/// camera shake. AfterVzryv is meant to follow and reverses the kinematic change.
		/// </summary>
		public static void VzryvBegin ()
		{
				Rigidbody2D ribo;
				//взрыв детонаторов
				GameObject obj = GameObject.Instantiate (PTemplateDetonat_sc09, pos1_detonat_sc09, Quaternion.identity) as GameObject;
				// Instantiate copies the template at pos1 with no rotation. The clone is moved to
				// the "Particles_scenes" layer and explicitly activated, so it shows even if the
				// template itself is inactive.
				obj.layer = LayerMask.NameToLayer ("Particles_scenes");
				//передаем номер временного слоя особаого для всех сцен
				obj.SetActive (true);
				obj = GameObject.Instantiate (PTemplateDetonat2_sc09, pos2_detonat_sc09, Quaternion.identity) as GameObject;
				obj.layer = LayerMask.NameToLayer ("Particles_scenes");
				// activate
				obj.SetActive (true);
				// Both objects stay hidden only until AfterVzryv, which sets them active again.
				PFlameThrower_sc09.SetActive (false);
				PFireTornado_sc09.SetActive (false);
				// Clearing isKinematic lets the physics engine move this body. Without it the
				// impulse from ExplosionForce2D would have no effect. GetComponent returns null if
				// the object has no Rigidbody2D, and the next line would then throw.
				ribo = Ppushka_vzryv_3_sc09.GetComponent<Rigidbody2D> ();
				ribo.isKinematic = false;
				ExplosionForce2D.AddExplosionForce (ribo, 500, 30, new Vector3 (-0.66f, 1.678f, 200), 1);
				ribo = Ppushka_vzryv_2_sc09.GetComponent<Rigidbody2D> ();
				ribo.isKinematic = false;
				ExplosionForce2D.AddExplosionForce (ribo, 0, 20, new Vector3 (1.114f, 0.822f, 200), 1);
				//сотрясение камеры при взрыве
				Camera.main.gameObject.GetComponent<camera_shake_behav> ().ShakeControl (true, 0.4f, 0.01f);
		}

		/// <summary>
		/// Puts the scene into its final state whatever the physics did in between. It hides the
		/// intact objects and shows their replacements and smoke, then snaps two pieces to fixed
		/// poses. Making those pieces kinematic again means gravity and forces no longer move them.
		/// The method only uses the stored references, so it also works if VzryvBegin never ran.
		/// </summary>
		public static void AfterVzryv ()
		{
				PStolb1_sc09.SetActive (false);
				PStolb2_sc09.SetActive (false);
				PStolb3_sc09.SetActive (false);
				PRedGunShot3_sc09.SetActive (false);
				PGammaBeam_pushka_sc09.SetActive (false);
				// после взрыва ====================
				PStolb1_Vzryv_sc09.SetActive (true);
				PStolb2_Vzryv_sc09.SetActive (true);
				PStolb3_Vzryv_sc09.SetActive (true);
				PProvoda1_sc09.SetActive (false);
				PProvoda2_sc09.SetActive (false);
				PProvoda3_sc09.SetActive (false);
				PSmokeStolb1_sc09.SetActive (true);
				PSmokeStolb2_sc09.SetActive (true);
				PSmokeStolb3_sc09.SetActive (true);
				PFlameThrower_sc09.SetActive (true);
				PFireTornado_sc09.SetActive (true);
				// ~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~
				Ppushka_vzryv_1_sc09.SetActive (true);
				Ppushka_vzryv_2_sc09.SetActive (true);
				Ppushka_vzryv_3_sc09.SetActive (true);
				Ppushka_sc09.SetActive (false);
				//положение после обрыва
				Ppushka_vzryv_2_sc09.transform.position = new Vector3 (0.209f, -0.544f, 199.0f);
				Ppushka_vzryv_2_sc09.transform.rotation = Quaternion.Euler (0f, 0f, 32.7f);
				Ppushka_vzryv_3_sc09.transform.position = new Vector3 (-1.653f, -0.521f, 199.0f);
				Ppushka_vzryv_3_sc09.transform.rotation = Quaternion.Euler (0f, 0f, 20.5f);
				// Kinematic is restored after the pose is written, so the bodies stay exactly
				// where they were placed.
				Rigidbody2D ribo = Ppushka_vzryv_2_sc09.GetComponent<Rigidbody2D> ();
				ribo.isKinematic = true;
				ribo = Ppushka_vzryv_3_sc09.GetComponent<Rigidbody2D> ();
				ribo.isKinematic = true;
		}

}

/// <summary>
/// A game-wide save record. XmlSerializer needs public fields and a public parameterless
/// constructor, which this class provides. ListInvObjSave is written as a "ListOfInventory" element
/// with one "InvObject" child per entry.
/// </summary>
[Serializable]
public class StructThrowScenes:ISaveScenes
{
		public string structName;
		//название типа структуры (так же используется как тэг)
		public string sceneName;
		//manager volume
		public float soundVolume;
		public float ambientVolume;
		public float musicVolume;
		public bool soundMuting;
		public bool musicMuting;
		public bool ambientMuting;
		public bool fullScreen;
		public bool UseTutorial;
		//уровень сложности
		public int DifficultMode;
		//номер страницы дневника
		public string CDiaryNumPages;
		//предметы инвенторя
		[XmlArrayItem ("InvObject")]
		[XmlArray ("ListOfInventory")]
		public List<InvObjSaveClass> ListInvObjSave;
		/////////////////////
		public int totalMoney;
		public int level;
		public int regim_arkada;
		public int is_level_menu;
		public int total_points;
		public int max_points;
		public int max_kubik;
		public int pokazali_excellent;
		public int pokazali_help;
		public int bez_podskazki;

		/// <summary>
		/// The constructor is empty, so the strings and ListInvObjSave start as null until they are
		/// assigned.
		/// </summary>
		public StructThrowScenes ()
		{
		}

		public string GetStructSceneName ()
		{
				return structName;
		}
}

/// <summary>
/// A save record whose achievement array is pre-sized and seeded by the constructor.
/// </summary>
[Serializable]
public class StructSave_main_menu:ISaveScenes
{
		public string structName;
		//название типа структуры (так же используется как тэг)
		public int[] AchievStates;

		/// <summary>
		/// Allocates 100 entries, zeroes them and then sets entry 0 to 1. On a fresh instance
		/// AchievStates[0] reads 1 and AchievStates[1] through AchievStates[99] read 0.
		/// </summary>
		public StructSave_main_menu ()
		{
				AchievStates = new int[100];
				for (int i=0; i<AchievStates.Length; i++) {
						AchievStates [i] = 0;
				}
				AchievStates [0] = 1;
		}

		public string GetStructSceneName ()
		{
				return structName;
		}
}

/// <summary>
/// There is no explicit constructor, so ListPrevCardsNameDouble and the strings start as null, and
/// the ints and bools start at their defaults.
/// </summary>
[Serializable]
public class StructSave_double:ISaveScenes
{
		public string structName;
		//название типа структуры (так же используется как тэг)
		public int step;
		public int askDoubleMoney;
		public bool b_last_step_is_win;
		public bool b_show_double_result;
		public string returnSceneNameAfterDouble;
		public string lastGeneratedCardName;
		public List<string> ListPrevCardsNameDouble;
		public bool b_player_took_money;

		public string GetStructSceneName ()
		{
				return structName;
		}
}

/// <summary>
/// XmlArray and XmlArrayItem make the list serialize as a "ListOfShopCells" element with one
/// "CellShop" child per bool array.
/// </summary>
[Serializable]
public class StructSave_shop:ISaveScenes
{
		public string structName;
		[XmlArray ("ListOfShopCells")]
		[XmlArrayItem ("CellShop")]
		public List<bool[]> ListShopCells;
		public List<int> ListLastBuyed;

		public string GetStructSceneName ()
		{
				return structName;
		}
}

/// <summary>
/// Carries only structName, so a save of this type records nothing beyond its name.
/// </summary>
[Serializable]
public class StructSave_scene01:ISaveScenes
{
		public string structName;

		public string GetStructSceneName ()
		{
				return structName;
		}
}

/// <summary>
/// The types for scene11 to scene15 have identical fields dom1 to dom5. They differ only by type,
/// and each matches its own static field in UserDefinedClass.
/// </summary>
[Serializable]
public class StructSave_scene11:ISaveScenes
{
		public string structName;
		public bool dom1;
		public bool dom2;
		public bool dom3;
		public bool dom4;
		public bool dom5;

		public string GetStructSceneName ()
		{
				return structName;
		}
}

[Serializable]
public class StructSave_scene12:ISaveScenes
{
		public string structName;
		public bool dom1;
		public bool dom2;
		public bool dom3;
		public bool dom4;
		public bool dom5;

		public string GetStructSceneName ()
		{
				return structName;
		}
}

[Serializable]
public class StructSave_scene13:ISaveScenes
{
		public string structName;
		public bool dom1;
		public bool dom2;
		public bool dom3;
		public bool dom4;
		public bool dom5;

		public string GetStructSceneName ()
		{
				return structName;
		}
}

[Serializable]
public class StructSave_scene14:ISaveScenes
{
		public string structName;
		public bool dom1;
		public bool dom2;
		public bool dom3;
		public bool dom4;
		public bool dom5;

		public string GetStructSceneName ()
		{
				return structName;
		}
}

[Serializable]
public class StructSave_scene15:ISaveScenes
{
		public string structName;
		public bool dom1;
		public bool dom2;
		public bool dom3;
		public bool dom4;
		public bool dom5;

		public string GetStructSceneName ()
		{
				return structName;
		}
}

/// <summary>
/// Static, game-specific data and helpers. It holds lookup tables keyed by strings or numbers,
/// rotating counters (index_bg_music, number_otboy) that persist between calls, and one cached save
/// record per scene. Every member is static, so all callers share this state for the life of the
/// program.
/// </summary>
public static class UserDefinedClass
{
		private static Dictionary<string, string> DictInvNameToImage;

		private static ManagerGlobaLFunc PMClobalFunc;
		public static bool
				//used in middle_scr scene, inform middle_scrmain.cs when it begins (F_minigame_run_from_mg_menu=true) and wheather user exited from minigame by gears or countdown ended (false)
				F_minigame_run_from_mg_menu = false;
		/// <summary>
		/// Evaluated once when the class is first used, giving the enum name of the system
		/// language, for example "English".
		/// </summary>
		public static string CurLanguage = Application.systemLanguage.ToString ();
		public static int DEF_Scenes_Count = 25;
		public static int DEF_ResX = 1024;
		public static int DEF_ResX_wide_shabl = 1366;
		public static int DEF_ResY = 768;
		public static int DEF_WideScr_Access = 120;
		private static bool Not_Use_Wide_Screen = false;
		private static int number_otboy = 0;
		public static StructSave_main_menu PStrSave_scene_main_menu = null;
		public static StructSave_scene01 PStrSave_scene01 = null;
		public static StructSave_scene11 PStrSave_scene11 = null;
		public static StructSave_scene12 PStrSave_scene12 = null;
		public static StructSave_scene13 PStrSave_scene13 = null;
		public static StructSave_scene14 PStrSave_scene14 = null;
		public static StructSave_scene15 PStrSave_scene15 = null;
		public static int
				exit_from_minigame1 = 0;
		public static int
				exit_from_minigame2 = 0;
		public static int
				exit_from_minigame3 = 0;
		public static int
				exit_from_minigame4 = 0;
		public static int
				zapret_pokaza = 0; //закрыта все возможности показа объекта draw + hit
		public static GameObject HandleObjParticleHomeShow;
		public static int hog_complete = 0;
		//== ui constant gate hog and domino ==
		public static bool OpenHogGate_1 = false;
		public static bool OpenHogGate_2 = false;
		public static bool OpenHogGate_3 = false;
		public static float exit_glow_up = 0.1f;
		public static float exit_glow_down = 1f;

		/// <summary>
		/// A latch: on an iPhone player the flag is set true and never reset, so every later call
		/// also returns true. On any other platform it stays false unless something else sets it.
		/// </summary>
		public static bool GetTabuForUsingWideScreen ()
		{
				if ((Application.platform) == RuntimePlatform.IPhonePlayer) {
						Not_Use_Wide_Screen = true;
				}
				return Not_Use_Wide_Screen;
		}

		private static int index_bg_music = 0;
		//изменяется каждый вызов, во избежание зацикливания 1 трека
		public static readonly string[] ArrTagPageDiary = new string[] {"page1", "page2"};
		//для сцен, которые не нужно сохранять (возвращаться назад играя одну сцену)
		private static string[] ArrSkipSaveScenes = new string[] {"splash_screen", "video", "persist", "map", "minigame_menu"};

		/// <summary>
		/// A linear scan over the five names with string.Compare, which is case-sensitive. "map"
		/// returns true but "Map" returns false. A null sceneName matches nothing and returns
		/// false.
		/// </summary>
		public static bool IfSceneIsUnsaving (string sceneName)
		{
				bool b_answer = false;
				foreach (string name in ArrSkipSaveScenes) {
						if (string.Compare (name, sceneName) == 0) {
								b_answer = true;
								break;
						}
				}
				return b_answer;
		}
		//end CIfSceneIsUnsaving
		//=====================================================
		public static string CGetMusicBgDiapazon (string sceneName, out bool b_play_via_scene)
		{
				// Returns one entry of the fixed list "1 2 3 4 5" and advances a shared index that
				// wraps after the last entry.
				string bgMusicDiapazon = string.Empty;
				if (sceneName == "map") {
						sceneName = ManagerGlobaLFunc.scenePrevName;
				}
				// The out flag is a copy of ManagerSound.bCrossLocationBg. When it is false the
				// method returns an empty string and the rotation index does not move.
				b_play_via_scene = ManagerSound.bCrossLocationBg;
				if (b_play_via_scene) {
						bgMusicDiapazon = "1 2 3 4 5";
						string[] diapazons = bgMusicDiapazon.Split (' ');
						// Worked example: if index_bg_music is 4, this returns "5". The index then
						// becomes 5 % 5 = 0, so the next call returns "1".
						bgMusicDiapazon = diapazons [index_bg_music];
						index_bg_music++;
						index_bg_music %= diapazons.Length;
				}
				return bgMusicDiapazon;
		}
		//===
		//using in CManagerSound
		public static float GetBgMusicLength (byte num_bg_music)
		{
				// Lengths are in seconds, written as minutes times 60 plus seconds. Case 2 gives 2
				// * 60 + 25.828 = 145.828.
				float len = 0;
				switch (num_bg_music) {
				case 1:
						len = 1 * 60 + 56.636f;
						//116,636 первая композиция Победа Большого дома, играет когда выходим к меню 
						// бывший src2
						break;
				case 2:
						len = 2 * 60 + 25.828f;
						//145,828 вторая композиция Вечер у Большого дома
						//бывший file_src3
						break;
				case 3:
						len = 59.058f;
						//59,058 третья композиция ноты про радугу, пей из моего колодца бывший src4
						break;
				case 4:
						len = 52.615f;
						//52.615  четвертая композиция ноты про царство камня бывший src5_1
						break;
				case 5:
						len = 39.786f;
						//39,786 пятая композиция ноты царство мышей
						break;
				}
				// Any number outside 1 to 5, including 0, falls through the switch and returns 0.
				return len;
		}
		//EndCGetMusicBgLength
		//======================
		public static string GetNameVideoFile ()
		{
				string video_name = "Intro";
				return video_name;
		}
		//EndCGetNameVideoFile
		//=================
		public static string GetSceneNameAfterVideo (string videoName)
		{
				// videoName is not read, so every video leads to "scene11". The call also caches
				// ManagerGlobaLFunc.Instance in the class field.
				string sceneName = "scene11";
				PMClobalFunc = ManagerGlobaLFunc.Instance;
				return sceneName;
		}

		public static string GetObjsForOpenDetailPlanInv (string nameObj)
		{
				// Returns the same space-separated pair of object names whatever nameObj is.
				return "invmp1_skorpion_fon invmp1_skorpion3";
		}

		public static string GetAddVisibleLayersForCameras (Camera cam)
		{
				string layerAdditionalVisible = string.Empty;
				// Only scene08 adds a layer: the camera object named "Main Camera" gets
				// "Character" and "WaterCamera" gets "Character2". Any other scene or camera gets
				// an empty string.
				switch (ManagerGlobaLFunc.sceneCurName) {
				case "scene08":
						if (cam.gameObject.name == "Main Camera") {
								layerAdditionalVisible = "Character";
						} else if (cam.gameObject.name == "WaterCamera") {
								layerAdditionalVisible = "Character2";
						}
						break;
				}
				return layerAdditionalVisible;
		}

		public static string GetPersonPathImageForDialog (string namePerson)
		{
				switch (namePerson) {
				case "princessa1":
						return "Images/_Users/Dialog/dlg_char_jein_1";

				case "mike1":
						return "Images/_Users/Dialog/dlg_char_mike_1";

				case "leonardo":
						return "Images/_Users/Dialog/dlg_char_leonardo";

				case "gologramma":
						return "Images/_Users/Dialog/dlg_char_gologramma";

				case "nevesta":
						return "Images/_Users/Dialog/dlg_char_nevesta";

				case "professor":
						return "Images/_Users/Dialog/dlg_char_professor";

				case "starik":
						return "Images/_Users/Dialog/dlg_char_starik";

				case "mike2":
						return "Images/_Users/Dialog/dlg_char_mike_2";

				case "tetka":
						return "Images/_Users/Dialog/dlg_char_tetka";

				case "gologramma2":
						return "Images/_Users/Dialog/dlg_char_gologramma_starik";
				}
				// An unknown person key falls through every case and returns an empty string
				// rather than a path.
				return string.Empty;
		}

		/// <summary>
		/// Must run before GetImageNameForInvObj, because the dictionary starts as null. Calling it
		/// again replaces the dictionary with a fresh copy of the same six entries.
		/// </summary>
		public static void InitDictInvNameToImage ()
		{
				DictInvNameToImage = new Dictionary<string, string> ();
				DictInvNameToImage ["klyuch_kryshka_inv"] = "inv_l11_klyuch";
				DictInvNameToImage ["part_shkatulka_inv"] = "inv_l11_mramor";
				DictInvNameToImage ["fish_sphera_inv"] = "inv_l11_ryba";
				DictInvNameToImage ["linza_inv"] = "inv_linza";
				DictInvNameToImage ["fleshka_inv"] = "inv_fleshka";
				DictInvNameToImage ["lopata_inv"] = "l11_mp3_lopata";
		}

		public static string GetImageNameForInvObj (string invobj_name)
		{
				// The Dictionary indexer throws KeyNotFoundException for a name outside the six
				// keys registered in InitDictInvNameToImage.
				return DictInvNameToImage [invobj_name];
		}

		public static void BtnRenderMenuPressed (int id_menu, int btn_num, int state_btn)
		{
				// Only logs its three arguments and changes no state.
				Debug.Log ("in BtnRenderMenuPressed  id_menu = " + id_menu + " btn_num = " + btn_num + " state_btn " + state_btn);
		}

		/// <summary>
		/// Each known cell fills three parallel arrays of equal length: icon names, price strings
		/// and purchase positions. Index i in one array describes the same submenu entry as index i
		/// in the others. The sizes are 4, 5, 3 and 6 for cells 0 to 3.
		/// </summary>
		public static ShopCellMenuData GetShopCellMenuData (int numCell)
		{
				ShopCellMenuData data = null;
				switch (numCell) {
				case 0:
						//====CELL 3,3====
						data = new ShopCellMenuData ();
						data.ImageCellName = "shop_icon_cell1";
						data.ArrayImageNameSubMenu = new string[4];
						data.ArrayImageNameSubMenu [0] = "shop_icon_c1_s1";
						// balon
						data.ArrayImageNameSubMenu [1] = "shop_icon_c1_s2";
						// klad_mars
						data.ArrayImageNameSubMenu [2] = "shop_icon_c1_s3";
						// klad_drm
						data.ArrayImageNameSubMenu [3] = "shop_icon_c1_s4";
						// klad_mlrs
						data.ArrayPriceSubMenu = new string[4];
						// Prices follow the cell and entry numbers: cell 0 runs from "11000$" to
						// "14000$", and cell 3 entry 5 is "46000$". They are display strings, not
						// numbers.
						data.ArrayPriceSubMenu [0] = "11000$";
						//balon
						data.ArrayPriceSubMenu [1] = "12000$";
						//klad_kosm
						data.ArrayPriceSubMenu [2] = "13000$";
						//zenit
						data.ArrayPriceSubMenu [3] = "14000$";
						// vystrel
						data.Arrayposv3PurchaseOnScene = new Vector3[4];
						// Every entry in a cell uses the same position. For this cell all four are
						// (-3.7, 2, 90).
						data.Arrayposv3PurchaseOnScene [0] = new Vector3 (-3.7f, 2f, 90f);
						// balon
						data.Arrayposv3PurchaseOnScene [1] = new Vector3 (-3.7f, 2f, 90f);
						// klad_mars
						data.Arrayposv3PurchaseOnScene [2] = new Vector3 (-3.7f, 2f, 90f);
						// klad_drm
						data.Arrayposv3PurchaseOnScene [3] = new Vector3 (-3.7f, 2f, 90f);
						// klad_mlrs
						break;
				case 1:
						//====CELL 5,1====
						data = new ShopCellMenuData ();
						data.ImageCellName = "shop_icon_cell2";
						data.ArrayImageNameSubMenu = new string[5];
						data.ArrayImageNameSubMenu [0] = "shop_icon_c2_s1";
						//zenit
						data.ArrayImageNameSubMenu [1] = "shop_icon_c2_s2";
						//kit
						data.ArrayImageNameSubMenu [2] = "shop_icon_c2_s3";
						//shipl2
						data.ArrayImageNameSubMenu [3] = "shop_icon_c2_s4";
						//zp
						data.ArrayImageNameSubMenu [4] = "shop_icon_c2_s5";
						// shipl1
						data.ArrayPriceSubMenu = new string[5];
						data.ArrayPriceSubMenu [0] = "21000$";
						//zenit
						data.ArrayPriceSubMenu [1] = "22000$";
						//kit
						data.ArrayPriceSubMenu [2] = "23000$";
						//shipl2
						data.ArrayPriceSubMenu [3] = "24000$";
						//zp
						data.ArrayPriceSubMenu [4] = "25000$";
						//shipl1
						data.Arrayposv3PurchaseOnScene = new Vector3[5];
						data.Arrayposv3PurchaseOnScene [0] = new Vector3 (-4.6f, -0.5f, 90f);
						// zenit
						data.Arrayposv3PurchaseOnScene [1] = new Vector3 (-4.6f, -0.5f, 90f);
						// kit
						data.Arrayposv3PurchaseOnScene [2] = new Vector3 (-4.6f, -0.5f, 90f);
						//derevo
						data.Arrayposv3PurchaseOnScene [3] = new Vector3 (-4.6f, -0.5f, 90f);
						//zp
						data.Arrayposv3PurchaseOnScene [4] = new Vector3 (-4.6f, -0.5f, 90f);
						// shipl1
						break;
				case 2:
						//====CELL 4,3====
						data = new ShopCellMenuData ();
						data.ImageCellName = "shop_icon_cell3";
						data.ArrayImageNameSubMenu = new string[3];
						data.ArrayImageNameSubMenu [0] = "shop_icon_c3_s1";
						//meh_kaban_vneshn
						data.ArrayImageNameSubMenu [1] = "shop_icon_c3_s2";
						//pulya_t2
						data.ArrayImageNameSubMenu [2] = "shop_icon_c3_s3";
						//bolt
						data.ArrayPriceSubMenu = new string[3];
						data.ArrayPriceSubMenu [0] = "31000$";
						//meh_kaban_vneshn
						data.ArrayPriceSubMenu [1] = "32000$";
						//pulya_t2
						data.ArrayPriceSubMenu [2] = "33000$";
						//bolt
						data.Arrayposv3PurchaseOnScene = new Vector3[3];
						data.Arrayposv3PurchaseOnScene [0] = new Vector3 (1f, 1.6f, 90f);
						// meh_kaban_vneshn
						data.Arrayposv3PurchaseOnScene [1] = new Vector3 (1f, 1.6f, 90f);
						// pulya_t2
						data.Arrayposv3PurchaseOnScene [2] = new Vector3 (1f, 1.6f, 90f);
						// bolt
						break;
				case 3:
						//===CELL 6,2===
						data = new ShopCellMenuData ();
						data.ImageCellName = "shop_icon_cell4";
						data.ArrayImageNameSubMenu = new string[6];
						data.ArrayImageNameSubMenu [0] = "shop_icon_c4_s1";
						// mkanistra
						data.ArrayImageNameSubMenu [1] = "shop_icon_c4_s2";
						//kaban_vnutri
						data.ArrayImageNameSubMenu [2] = "shop_icon_c4_s3";
						//kirkora
						data.ArrayImageNameSubMenu [3] = "shop_icon_c4_s4";
						//piust
						data.ArrayImageNameSubMenu [4] = "shop_icon_c4_s5";
						// klyuch_tabl_warlust
						data.ArrayImageNameSubMenu [5] = "shop_icon_c4_s6";
						// cpu
						data.ArrayPriceSubMenu = new string[6];
						data.ArrayPriceSubMenu [0] = "41000$";
						// mkanistra
						data.ArrayPriceSubMenu [1] = "42000$";
						//kaban_vnutri
						data.ArrayPriceSubMenu [2] = "43000$";
						//kirkora
						data.ArrayPriceSubMenu [3] = "44000$";
						//piust
						data.ArrayPriceSubMenu [4] = "45000$";
						// klyuch_tabl_warlust
						data.ArrayPriceSubMenu [5] = "46000$";
						// cpu
						data.Arrayposv3PurchaseOnScene = new Vector3[6];
						data.Arrayposv3PurchaseOnScene [0] = new Vector3 (-1.3f, -1.6f, 90f);
						// mkanistra
						data.Arrayposv3PurchaseOnScene [1] = new Vector3 (-1.3f, -1.6f, 90f);
						// kaban_vnutri
						data.Arrayposv3PurchaseOnScene [2] = new Vector3 (-1.3f, -1.6f, 90f);
						// kirkora
						data.Arrayposv3PurchaseOnScene [3] = new Vector3 (-1.3f, -1.6f, 90f);
						// piust
						data.Arrayposv3PurchaseOnScene [4] = new Vector3 (-1.3f, -1.6f, 90f);
						// klyuch_tabl_warlust
						data.Arrayposv3PurchaseOnScene [5] = new Vector3 (-1.3f, -1.6f, 90f);
						// cpu
						break;
				}
				// Any numCell other than 0 to 3 leaves data as null, so callers receive null.
				return data;
		}

		/// <summary>
		/// Shows the next of four rejection dialogs in turn and then sends the cursor-attached
		/// object back to its starting position.
		/// </summary>
		public static void uncorrect_use ()
		{
				if (number_otboy == 0) {
						ManagerDialog.OpenRejection ("dummy01", 10f);
				}
				if (number_otboy == 1) {
						ManagerDialog.OpenRejection ("dummy02", 10f);
				}
				if (number_otboy == 2) {
						ManagerDialog.OpenRejection ("dummy03", 10f);
				}
				if (number_otboy == 3) {
						ManagerDialog.OpenRejection ("dummy04", 10f);
				}
				// The counter cycles 0, 1, 2, 3 and back to 0. After the call that shows
				// "dummy04", the next call shows "dummy01" again.
				number_otboy++;
				if (number_otboy == 4) {
						number_otboy = 0;
				}
				// Needs ManagerCursor.AttachedObjToCursor to be set and to carry an
				// IMouseAttaching component. Otherwise this line throws after the dialog has
				// already opened.
				ManagerCursor.AttachedObjToCursor.GetComponent<IMouseAttaching> ().ComeBackToInitPosition ();
		}

		public static Vector2 GetStartMapPosition (string curScene)
		{
				Vector2 pos = Vector2.zero;
				// Names longer than seven characters are cut to their first seven, so
				// "scene09_extra" matches "scene09".
				if (curScene.Length > 7) {
						curScene = curScene.Remove (7);
				}
				switch (curScene) {
				case "scene01":
						//48
						pos.x = -8.94f;
						pos.y = 4.58f;
						break;
				case "scene02":
						//47
						pos.x = -6.79f;
						pos.y = 6.28f;
						break;
				case "scene03":
						//49
						pos.x = -1.78f;
						pos.y = 1.65f;
						break;
				case "scene04":
						//50
						pos.x = -6.31f;
						pos.y = 1.62f;
						break;
				case "scene05":
						//51
						pos.x = -7.15f;
						pos.y = 2.61f;
						break;
				case "scene06":
						//52
						pos.x = -3.38f;
						pos.y = 3.5f;
						break;
				case "scene07":
						//53
						pos.x = -3.18f;
						pos.y = -6.75f;
						break;
				case "scene08":
						//54
						pos.x = -3.23f;
						pos.y = -5.46f;
						break;
				case "scene09":
						//55
						pos.x = -7.63f;
						pos.y = -2.9f;
						break;
				case "scene10":
						//56
						pos.x = -2.34f;
						pos.y = -1.81f;
						break;
				case "scene11":
						//57
						pos.x = -4.44f;
						pos.y = -0.95f;
						break;
				case "scene12":
						//58
						pos.x = 6.44f;
						pos.y = -5.45f;
						break;
				case "scene13":
						//59
						pos.x = 2.82f;
						pos.y = -5.91f;
						break;
				case "scene14":
						//60
						pos.x = 3.4f;
						pos.y = -3.96f;
						break;
				case "scene15":
						//61
						pos.x = 5.04f;
						pos.y = -2.57f;
						break;
				case "scene16":
						//62
						pos.x = 4.61f;
						pos.y = -0.57f;
						break;
				case "scene17":
						//63
						pos.x = 5.29f;
						pos.y = 0.47f;
						break;
				case "scene18":
						//64
						pos.x = 7.19f;
						pos.y = -0.21f;
						break;
				case "scene19":
						//65
						pos.x = 2.86f;
						pos.y = 1.23f;
						break;
				case "scene20":
						//66
						pos.x = 6.2f;
						pos.y = 1.51f;
						break;
				case "scene21":
						//67
						pos.x = 7.87f;
						pos.y = 2.9f;
						break;
				case "scene22":
						//68
						pos.x = 8.71f;
						pos.y = 3.71f;
						break;
				case "scene23":
						//69
						pos.x = 6.74f;
						pos.y = 3.79f;
						break;
				case "scene24":
						//70
						pos.x = 4.69f;
						pos.y = 4.12f;
						break;
				case "scene25":
						//71
						pos.x = 3.07f;
						pos.y = 5.31f;
						break;
				}

				// A name that matches no case, such as "map", returns Vector2.zero.
				return pos;
		}

		public static string GetSceneStateOnMap (string nameAskingState)
		{
				string state = string.Empty;
				ManagerGlobaLFunc PMClobalFunc = ManagerGlobaLFunc.Instance;
				// A scene counts as reachable on the map only if ManagerGlobaLFunc already holds a
				// non-null save struct for it. Otherwise it is "no_access".
				state = (PMClobalFunc.GetSaveSceneStruct (nameAskingState) != null) ? "access_only" : "no_access";
				return state;
		}

		public static void SetHandleObjParticleHomeShow (GameObject gobjParticle)
		{
				HandleObjParticleHomeShow = gobjParticle;
		}

		public static void StartHomeShowParticle (Vector3 pos_par_v3)
		{
				Vector3 pos = pos_par_v3;
				// The clone sits 5 units lower on z than the requested point: z 100 becomes 95.
				pos.z -= 5;
				// particle_home_show_class.Start leaves the template inactive, so the clone starts
				// inactive. It is only shown by the SetActive call after it has been moved.
				GameObject pFabricParticle = GameObject.Instantiate (HandleObjParticleHomeShow);
				//вычленяем class чтобы не сработал повторно
				GameObject.Destroy (pFabricParticle.GetComponent<particle_home_show_class> ());
				pFabricParticle.transform.position = pos;
				pFabricParticle.SetActive (true);
		}
}

/// <summary>
/// Marks the scene object that serves as the template for StartHomeShowParticle. The template must
/// exist and its Start must have run before StartHomeShowParticle is called, or the stored template
/// is null.
/// </summary>
public class particle_home_show_class:MonoBehaviour
{
		// Use this for initialization
		void Start ()
		{
				// DontDestroyOnLoad keeps the template alive across scene loads. It is registered
				// before it is deactivated, so the static reference points at a hidden object that
				// can still be cloned.
				DontDestroyOnLoad (gameObject);
				UserDefinedClass.SetHandleObjParticleHomeShow (this.gameObject);
				gameObject.SetActive (false);
		}
}
