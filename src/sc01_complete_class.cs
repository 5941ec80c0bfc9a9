/*
 * Closes the results panel on a click and moves play on. OnMouseDown hides the stars and the panel
 * and locks input. end_level fades all 196 cells out 0.6 s later. After another 0.6 s, new_level
 * returns to level_menu, loads another scene at certain level numbers, or restarts play here
 * through sc01_start_level.
 */
using UnityEngine;

public class sc01_complete_class : MonoBehaviour {

	private	sc01_control_class	sc01_control;
	public	GameObject ObjCtrlMinigame;
	private	ManagerGlobaLFunc             PMClobalFunc;

	public	GameObject star_level;
	public	GameObject star_time;
	public	GameObject star_cel;

	private float TimeMDownFireOnce;
	private Vector3 cur_mouse_pos;

	// Use this for initialization
	void Start () 
	{
		PMClobalFunc = ManagerGlobaLFunc.Instance;

		sc01_control = ObjCtrlMinigame.GetComponent<sc01_control_class>();
		star_level.SetActive(false);
		star_time.SetActive(false);
		star_cel.SetActive(false);
	}
	
	void	OnMouseDown ()
	{
		// Clicks less than 0.05 s after the last handled one are ignored. The time is stored even
		// when hotControl is set, so such a click also restarts the interval.
		if(TimeMDownFireOnce+0.05 < Time.time)
		{
			if (GUIUtility.hotControl == 0)  ////  если клик не по элементу интерфейса
			{
				star_level.SetActive(false);
				star_time.SetActive(false);
				star_cel.SetActive(false);
				gameObject.SetActive(false);
				
				ControlMouseEvents.LockMouseEvent( ControlMouseEvents.En_typeLockMouse.full );
				
				Invoke("end_level", 0.6f);
			}
			TimeMDownFireOnce = Time.time;
		}
	}

	void end_level()
	{
		int ii=0;
		
		sc01_control.f_ubiraem = 1;
		for(ii=0; ii<=195; ii++)
		{
			ManagerPackOperation.QueueAppearDisappearSprite( sc01_control.mas_fishka_clone[ii], 0.3f, 0, false, false, true, false );
		}
		
		Invoke("new_level", 0.6f);
	}

	/// <summary>
	/// When regim_arkada is 0 and is_level_menu is set, the stored level rises by one if this level
	/// is at or past it, and level_menu loads. Otherwise both counters rise, and a global level of
	/// 6 to 101 in steps of 5 loads another scene: scene11 for 6 to 26, scene12 for 31 to 51,
	/// scene13 for 56 to 76, scene14 for 81 to 101. Every other level, and every level when
	/// regim_arkada is nonzero, restarts in this scene.
	/// </summary>
	void new_level()
	{
        if( ManagerGlobaLFunc.PStrCurThrowScenes.regim_arkada==0 )
        {	// это если нажали далее !
            if( ManagerGlobaLFunc.PStrCurThrowScenes.is_level_menu!=0 )
            {	// нажали на течении уровня
                ControlMouseEvents.UnLockMouseEvent( ControlMouseEvents.En_typeLockMouse.full );
                int	level_temp	=	ManagerGlobaLFunc.PStrCurThrowScenes.level;
                if( sc01_control.level>=level_temp )
                    ManagerGlobaLFunc.PStrCurThrowScenes.level++;
                PMClobalFunc.ExitCurrentSceneAndLoadNext("level_menu", false);
                return;
            }

            // The scene choice below reads the global counter, so a global level of 10 becomes 11
            // and loads scene11.
            sc01_control.level++;
            sc01_control.digit_level.GetComponent<TextMesh>().text		=	sc01_control.level.ToString();
            ManagerGlobaLFunc.PStrCurThrowScenes.level++;
            if( ManagerGlobaLFunc.PStrCurThrowScenes.level==6 || ManagerGlobaLFunc.PStrCurThrowScenes.level==11 || ManagerGlobaLFunc.PStrCurThrowScenes.level==16 || ManagerGlobaLFunc.PStrCurThrowScenes.level==21 || ManagerGlobaLFunc.PStrCurThrowScenes.level==26 )
                PMClobalFunc.ExitCurrentSceneAndLoadNext("scene11", false);
            else
                if( ManagerGlobaLFunc.PStrCurThrowScenes.level==31 || ManagerGlobaLFunc.PStrCurThrowScenes.level==36 || ManagerGlobaLFunc.PStrCurThrowScenes.level==41 || ManagerGlobaLFunc.PStrCurThrowScenes.level==46 || ManagerGlobaLFunc.PStrCurThrowScenes.level==51 )
                    PMClobalFunc.ExitCurrentSceneAndLoadNext("scene12", false);
                else
                    if( ManagerGlobaLFunc.PStrCurThrowScenes.level==56 || ManagerGlobaLFunc.PStrCurThrowScenes.level==61 || ManagerGlobaLFunc.PStrCurThrowScenes.level==66 || ManagerGlobaLFunc.PStrCurThrowScenes.level==71 || ManagerGlobaLFunc.PStrCurThrowScenes.level==76 )
                        PMClobalFunc.ExitCurrentSceneAndLoadNext("scene13", false);
                    else
                        if( ManagerGlobaLFunc.PStrCurThrowScenes.level==81 || ManagerGlobaLFunc.PStrCurThrowScenes.level==86 || ManagerGlobaLFunc.PStrCurThrowScenes.level==91 || ManagerGlobaLFunc.PStrCurThrowScenes.level==96 || ManagerGlobaLFunc.PStrCurThrowScenes.level==101 )
                            PMClobalFunc.ExitCurrentSceneAndLoadNext("scene14", false);
                        else
                            sc01_control.sc01_start_level();
        }
        else
            sc01_control.sc01_start_level();
	}

	// Update is called once per frame
	void Update () {
	
	}
}
