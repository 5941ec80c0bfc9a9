/*
 * Serves as the main-menu background scene. On load it empties the static menu lists and sub-menu
 * render keys left from an earlier visit, starts two background videos, pre-runs the fireworks and
 * greets the current player. A click on the background is accepted at most once per 0.07 s. It
 * closes an open sub-menu only when it lands outside the marked bounds and no GUI control,
 * new-player creation or profile dialog is active. The overrides report no hint action, pick music
 * after a soft stop and return the scene stored in PStructSave_double.
 */
using UnityEngine;
	
public class background_main_menuClass : sceneTemplateClass
{
	public MovieTexture PVideoFile;
	public MovieTexture PVideo2File;
	
	public Vector3 posWorld_Video_v3;
	public Vector3 posWorld_Video2_v3;
	
	public GameObject ObjParticleFireWorks_stars_mm;
	
	ManagerGlobaLFunc PMClobalFunc;
	
	float TimeMDownFireOnce;
	
	string st_video_index;
	string st_video2_index;
	
	void Awake()
	{
		// Awake of every object in the loaded scene runs before any Start. These static lists are
		// therefore emptied before menu items such as profile entries add themselves again in
		// their Start.
		if(MainMenuGlobClass.ListCredits.Count != 0)
			MainMenuGlobClass.ListCredits.RemoveRange(0, MainMenuGlobClass.ListCredits.Count);
		
		if(MainMenuGlobClass.ListDifficult.Count != 0)
			MainMenuGlobClass.ListDifficult.RemoveRange(0, MainMenuGlobClass.ListDifficult.Count);
		
		if(MainMenuGlobClass.ListProfile.Count != 0)
			MainMenuGlobClass.ListProfile.RemoveRange(0, MainMenuGlobClass.ListProfile.Count);
		
		if(MainMenuGlobClass.ListPlayersProfile.Count != 0)
			MainMenuGlobClass.ListPlayersProfile.RemoveRange(0, MainMenuGlobClass.ListPlayersProfile.Count);
		
		ManagerRenderMenuClass.RemoveKeyFromDictionaryRendMenu(MainMenuGlobClass.BufNameSubMenu[3]);
		ManagerRenderMenuClass.RemoveKeyFromDictionaryRendMenu(MainMenuGlobClass.BufNameSubMenu[2]);
		ManagerRenderMenuClass.RemoveKeyFromDictionaryRendMenu(MainMenuGlobClass.BufNameSubMenu[4]);
		
		ManagerGlobaLFunc.RegisterSceneOnLoad(this);
	}
	
	// Use this for initialization
	void Start () 
	{
		if(ManagerGlobaLFunc.PStrCurThrowScenes != null && ManagerGlobaLFunc.PStrCurThrowScenes.UseTutorial)
			ManagerDialog.CloseTutorial(string.Empty);
		
		PMClobalFunc = ManagerGlobaLFunc.Instance;
		
		ManagerMoneyControl.ShowTotalWindow(false);
		ManagerVideo.StartPlayVideo(PVideoFile, ManagerVideo.En_type_area_video.main_scene, 
			posWorld_Video_v3, false, gameObject, true, 6.139f, 2.06f, new Color(0.9607843f, 0.9647059f, 0.88627452f), out st_video_index);
			
		ManagerVideo.StartPlayVideo(PVideo2File, ManagerVideo.En_type_area_video.main_scene, 
			posWorld_Video2_v3, false, gameObject, true, 6.139f, 2.06f, new Color(0.9607843f, 0.9647059f, 0.88627452f), out st_video2_index);
		// Simulate advances the fireworks by 3.5 s, so they are already in progress on the first
		// visible frame.
		ObjParticleFireWorks_stars_mm.GetComponent<ParticleSystem>().Simulate(3.5f, true);
		ObjParticleFireWorks_stars_mm.GetComponent<ParticleSystem>().Play();
		
		GameObject ObjText = GameObject.Find("HelloText");
		
		string playerCurr = ManagerGlobaLFunc.Instance.GetCurrentPlayerName();
		xml_processing.ReadTagFromXmlFile(En_typeXml.messages, "CText_hello_in_main_menu");
		// The greeting is attribute 0 of the messages tag, then a space, then the current player
		// name.
		string StrResName = xml_processing.GetXmlAttrValue(0) + " " + playerCurr;
		
		ObjText.GetComponent<TextMesh>().text = StrResName;
	}
	
	public override void OnMouseDown()
	{
		bool bFindScene = false;
		
		// TimeMDownFireOnce is updated only on accepted clicks. A click accepted at 5.00 s blocks
		// one at 5.05 s and lets one at 5.08 s through.
		if(TimeMDownFireOnce + 0.07 < Time.time)
		{
			Debug.Log("click on menu background");
			int Index;
			
			string buf_sub_menu = ManagerRenderMenuClass.GetOpenedKeyMenu();
			
			// The click goes further only when the opened sub-menu key matches an entry of
			// BufNameSubMenu. An empty key skips the search and leaves bFindScene false.
			if(!string.IsNullOrEmpty(buf_sub_menu))
			{
				for(Index = 0; Index < MainMenuGlobClass.BufNameSubMenu.Length; Index++)
				{
					bFindScene = (string.Compare(MainMenuGlobClass.BufNameSubMenu[Index], buf_sub_menu) == 0) ? true : false;
					
					if(bFindScene)
						break;
				}
			}
			
			if(bFindScene)
			{
				Vector3 Pos3d = Input.mousePosition;
                Pos3d = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                // The z value comes from the bounds centre, so Contains tests only x and y of the
                // click.
                Pos3d.z = MainMenuGlobClass.init_bound_white_increment.center.z;
				bool F_test_b1 = MainMenuGlobClass.init_bound_white_increment.Contains(Pos3d);
				
				if(GUIUtility.hotControl == 0 && !MainMenuGlobClass.F_need_create_new_player &&
				   !F_test_b1)
				{
					
					//exept case when profile is active, and active dialog window
					if(MainMenuGlobClass.CurOpenSubMenu != MainMenuGlobClass.En_typeSubMenu.profile ||
						(MainMenuGlobClass.Pgui_enter_player_name.alphaBlendingSt == En_aBlendState.inv_disappear &&
					    !MainMenuGlobClass.ScriptBgDeleteProfile.bOpening && !MainMenuGlobClass.ScriptBgDeleteProfile.bOpened))
					{
							MainMenuGlobClass.PrepareForOpenSubMenu(MainMenuGlobClass.En_typeSubMenu.empty);
					}
				}
			}
			
			TimeMDownFireOnce = Time.time;
		}
	}
	
	//return false if done nothing
	public override bool HelpHintPressing()
	{
		return false;
	}
	
	public override int GetNextSpecialBgMusic(En_type_ending_bg prevStopping)
	{
		if(prevStopping == En_type_ending_bg.soft_stop)
			return 1;
		
		return -1;
	}
	
	public override string GetSceneAfterDouble()
	{
		return ManagerGlobaLFunc.PStructSave_double.returnSceneNameAfterDouble;
	}
}
