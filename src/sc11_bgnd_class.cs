/*
 * Scene that shows the unlocked houses and then returns to scene01. Start loads the save struct if
 * needed, hides all five houses and locks the mouse. It then schedules at most one reveal, the
 * first house whose level threshold (6, 11, 16, 21 or 26) is met and that is not yet saved, and
 * re-shows the saved houses. A reveal plays a sound, fades the house in, marks it saved, unlocks
 * the mouse after 0.3 s, starts particles and schedules the exit after 3 s. A click, or the timed
 * goto_scene01, leaves for scene01, and f_exit lets only the first of them do it.
 */
using UnityEngine;

// это ставится на главный объект сцены
public class sc11_bgnd_class : sceneTemplateClass {
	/// <summary>
	/// Time of the last accepted click, used for the 0.11 s debounce in OnMouseDown.
	/// </summary>
	float TimeMDownFireOnce; 
	ManagerGlobaLFunc PMClobalFunc;

	public GameObject dom_1;
	public GameObject dom_2;
	public GameObject dom_3;
	public GameObject dom_4;
	public GameObject dom_5;

	/// <summary>
	/// Stays 0 until an exit to scene01 has started, then becomes 1, so the click and the timed
	/// exit cannot both load the scene.
	/// </summary>
	int f_exit = 0;

	void Awake()
	{	
		// Регистрация текущей сцены
		ManagerGlobaLFunc.RegisterSceneOnLoad (this);
	}

	void Start()
	{
		// The save struct is fetched only when UserDefinedClass holds none, and it then stays
		// shared across later visits.
		if (UserDefinedClass.PStrSave_scene11 == null)
		{
			PMClobalFunc = ManagerGlobaLFunc.Instance;
			UserDefinedClass.PStrSave_scene11 = (StructSave_scene11)PMClobalFunc.GetSaveSceneStruct ("scene11");
		}

		// All houses are hidden first, and those already marked in the save are re-shown below. A
		// house revealed on this visit is still unmarked at that point, so it stays hidden until
		// its pokaz_dom method fades it in.
		dom_1.SetActive (false);
		dom_2.SetActive (false);
		dom_3.SetActive (false);
		dom_4.SetActive (false);
		dom_5.SetActive (false);


		// This is set on every Start, because the exit methods and onPressSkipMinigame need it
		// even when the save struct was already loaded.
		PMClobalFunc = ManagerGlobaLFunc.Instance;

		// The full lock is released by unlock 0.3 s into a reveal, or just before the scene is
		// left.
		ControlMouseEvents.LockMouseEvent (ControlMouseEvents.En_typeLockMouse.full, null);

		// Only the first unrevealed house whose threshold is met is chosen, so one house appears
		// per visit. At level 12 with dom1 unsaved, dom1 is revealed. At level 12 with dom1 and
		// dom2 saved, dom3 needs 16, so the chain falls through to the plain exit.
		if ((ManagerGlobaLFunc.PStrCurThrowScenes.level >= 6) && 
		    (UserDefinedClass.PStrSave_scene11.dom1 == false))
		{
			Invoke ("pokaz_dom1", 1.3f);
		}
		else if ((ManagerGlobaLFunc.PStrCurThrowScenes.level >= 11) && 
				 (UserDefinedClass.PStrSave_scene11.dom2 == false))
		{
			Invoke ("pokaz_dom2", 1.3f);
		}
		else if ((ManagerGlobaLFunc.PStrCurThrowScenes.level >= 16) && 
				 (UserDefinedClass.PStrSave_scene11.dom3 == false))
		{
			Invoke ("pokaz_dom3", 1.3f);
		}
		else if ((ManagerGlobaLFunc.PStrCurThrowScenes.level >= 21) && 
				 (UserDefinedClass.PStrSave_scene11.dom4 == false))
		{
			Invoke ("pokaz_dom4", 1.3f);
		}
		else if ((ManagerGlobaLFunc.PStrCurThrowScenes.level >= 26) && 
				 (UserDefinedClass.PStrSave_scene11.dom5 == false))
		{
			Invoke ("pokaz_dom5", 1.3f);
		}
		else
		{
			// With nothing to reveal, the scene leaves for scene01 after 3 s unless a click has
			// already left.
			Invoke ("goto_scene01", 3.0f);
		}

		if (UserDefinedClass.PStrSave_scene11.dom1 == true)
			dom_1.SetActive (true);

		if (UserDefinedClass.PStrSave_scene11.dom2 == true)
			dom_2.SetActive (true);

		if (UserDefinedClass.PStrSave_scene11.dom3 == true)
			dom_3.SetActive (true);

		if (UserDefinedClass.PStrSave_scene11.dom4 == true)
			dom_4.SetActive (true);

		if (UserDefinedClass.PStrSave_scene11.dom5 == true)
			dom_5.SetActive (true);
	}

	/// <summary>
	/// Reveals the first house. pokaz_dom2 to pokaz_dom5 follow the same steps for their own object
	/// and save field.
	/// </summary>
	void pokaz_dom1()
	{
		ManagerSound.PlaySound ("dom", 2);
		ManagerPackOperation.QueueAppearDisappearSprite (dom_1, 
		                                                 0.3f, 
		                                                 1f, 
		                                                 true,
		                                                 false,
		                                                 false,
		                                                 false);
		// The save flag is set at once, so on later visits this house is shown directly and is not
		// chosen for a reveal again.
		UserDefinedClass.PStrSave_scene11.dom1 = true;

		// Input is unlocked 0.3 s into the reveal; from then on a click can leave early.
		Invoke ("unlock", 0.3f);

		UserDefinedClass.StartHomeShowParticle (dom_1.transform.position);

		// goto_scene01 checks f_exit, so this timed call does nothing if a click has already left.
		Invoke ("goto_scene01", 3.0f);
	}

	/// <summary>
	/// Same steps as pokaz_dom1, for dom_2 and the dom2 save flag.
	/// </summary>
	void pokaz_dom2()
	{
		ManagerSound.PlaySound ("dom", 2);
		ManagerPackOperation.QueueAppearDisappearSprite (dom_2, 
		                                                 0.3f, 
		                                                 1f, 
		                                                 true,
		                                                 false,
		                                                 false,
		                                                 false);
		UserDefinedClass.PStrSave_scene11.dom2 = true;
		
		Invoke ("unlock", 0.3f);
		
		UserDefinedClass.StartHomeShowParticle (dom_2.transform.position);
		
		Invoke ("goto_scene01", 3.0f);
	}

	/// <summary>
	/// Same steps as pokaz_dom1, for dom_3 and the dom3 save flag.
	/// </summary>
	void pokaz_dom3()
	{
		ManagerSound.PlaySound ("dom", 2);
		ManagerPackOperation.QueueAppearDisappearSprite (dom_3, 
		                                                 0.3f, 
		                                                 1f, 
		                                                 true,
		                                                 false,
		                                                 false,
		                                                 false);
		UserDefinedClass.PStrSave_scene11.dom3 = true;
		
		Invoke ("unlock", 0.3f);
		
		UserDefinedClass.StartHomeShowParticle (dom_3.transform.position);
		
		Invoke ("goto_scene01", 3.0f);
	}

	/// <summary>
	/// Same steps as pokaz_dom1, for dom_4 and the dom4 save flag.
	/// </summary>
	void pokaz_dom4()
	{
		ManagerSound.PlaySound ("dom", 2);
		ManagerPackOperation.QueueAppearDisappearSprite (dom_4, 
		                                                 0.3f, 
		                                                 1f, 
		                                                 true,
		                                                 false,
		                                                 false,
		                                                 false);
		UserDefinedClass.PStrSave_scene11.dom4 = true;
		
		Invoke ("unlock", 0.3f);
		
		UserDefinedClass.StartHomeShowParticle (dom_4.transform.position);
		
		Invoke ("goto_scene01", 3.0f);
	}

	/// <summary>
	/// Same steps as pokaz_dom1, for dom_5 and the dom5 save flag.
	/// </summary>
	void pokaz_dom5()
	{
		ManagerSound.PlaySound ("dom", 2);
		ManagerPackOperation.QueueAppearDisappearSprite (dom_5, 
		                                                 0.3f, 
		                                                 1f, 
		                                                 true,
		                                                 false,
		                                                 false,
		                                                 false);
		UserDefinedClass.PStrSave_scene11.dom5 = true;
		
		Invoke ("unlock", 0.3f);
		
		UserDefinedClass.StartHomeShowParticle (dom_5.transform.position);
		
		Invoke ("goto_scene01", 3.0f);
	}

	// нажатие на объекте 
	public override void OnMouseDown () 
	{
		if (TimeMDownFireOnce + 0.11f < Time.time)
		{
			// Only the first accepted click that finds f_exit at 0 loads scene01. The mouse lock
			// is released before the scene is left.
			if ((GUIUtility.hotControl == 0) && (f_exit == 0))
			{
				f_exit = 1;

				ControlMouseEvents.UnLockMouseEvent (ControlMouseEvents.En_typeLockMouse.full, null);

				PMClobalFunc.ExitCurrentSceneAndLoadNext ("scene01", false, true);
			}
						
			TimeMDownFireOnce = Time.time;
		}
	}

	/// <summary>
	/// Timed exit shared by the reveal and no-reveal paths. It does nothing if a click has already
	/// set f_exit.
	/// </summary>
	void goto_scene01()
	{
		if (f_exit == 0)
		{
			f_exit = 1;

			ControlMouseEvents.UnLockMouseEvent (ControlMouseEvents.En_typeLockMouse.full, null);
			
			PMClobalFunc.ExitCurrentSceneAndLoadNext ("scene01", false, true);
		}
	}

	/// <summary>
	/// Releases the full lock set in Start; pokaz_dom methods call it after 0.3 s.
	/// </summary>
	void unlock()
	{
		ControlMouseEvents.UnLockMouseEvent (ControlMouseEvents.En_typeLockMouse.full, null);
	}

	void Update ()
	{
		
	}
	
	// возвращать true, если в сцене будет использоваться help hint
	public override bool HelpHintPressing()
	{
		// Opens the mini-game help with the given image path and help key.
		ManagerMinigame.OpenMiniGameHelp("Images/GameScenes/Scene04mg1/sc04mg1", "sc04mg1_help");
		
		return true;
	}
	
	// обработка нажатия кнопки, чтобы пропустить минигейм
	public override En_mg_skip_fill onPressSkipMinigame(bool atStart)
	{
		// если пропуск в начале, то возвращаем стандартный результат
		if(atStart) return En_mg_skip_fill.normal_fill;
		
		// A skip after the start leaves the scene. If the mini-game was not started from the
		// mini-game menu, it goes to scene04 and sets exit_from_minigame1 to 1 right after the
		// load is requested. Otherwise it goes back to minigame_menu. Both paths return
		// normal_fill, and both rely on PMClobalFunc having been set in Start.
		if (!UserDefinedClass.F_minigame_run_from_mg_menu)
		{
			PMClobalFunc.ExitCurrentSceneAndLoadNext("scene04", false, true);
			UserDefinedClass.exit_from_minigame1 = 1;
		}
		else
		{
			PMClobalFunc.ExitCurrentSceneAndLoadNext("minigame_menu", false, true);
		}
		
		return En_mg_skip_fill.normal_fill;
	}
}
