using UnityEngine;
using System.Collections.Generic;
/// <summary>
/// Central click-lock registry. Each En_typeLockMouse value has its own counter, and a lower enum
/// index means a higher priority. FullLockTrigger is one shared blocker object whose layer and
/// z-depth are moved so it covers everything below the highest active lock.
/// </summary>
public static class ControlMouseEvents
{
	// статические переменные и функции для запросов о возможности обработки события нажатия клавиши мыши
	// массив счетчиков блокировки для различных типов событий
	static int [] BufLockCount;
	/// <summary>
	/// Order matters: GetLockUpperOrEqualPriority scans indices 0..typeLock, and the unlock
	/// cascades test from main_scene upward. Inserting or reordering values changes which locks
	/// outrank which.
	/// </summary>
	public enum En_typeLockMouse
	{
		full,			// lock for all (for opened Diary(MIniPlan) - probably except Exit button)
		all_but_opt_menu,// lock for all except opt_menu
		all_but_plus_inv,// lock for all except +inv
		except_dialog,
		except_diary,
		map_scene,
		main_scene,
		when_fly_invObj,
		singleObj,
		exit_scene,
		btn_diary_map, //deactivate Map and Diary of B_inv
//-----------------------------		
		end_count
	}	
	public enum En_typeStateMouseButton
	{
		down,
		up
	}
	// common full lock trigger 
	public static GameObject FullLockTrigger;
	
	static GameObject ObjInvBtnDiary , ObjInvBtnMap; 
	
	
	// static list list of objects, which was locked by Mouse events (have method Lock/Unlock in this class) 
	// they are exapt in LockObjectsForTutorial method; when UnLockObjectsForTutorial they will be unloted in false state
	static List<GameObject> ListAllObjForUnLock = null;
	
	
	//переменные и функции класса ControlMouseEvents
// для использования до режима TutorialPreparing библиотека should be инициализирована
	public static void InitControlMouse(GameObject LockTrigger)
	{
		// Only the first call takes effect. Later calls keep the old trigger and do not reset the
		// counters.
		if(FullLockTrigger==null)
		{
			FullLockTrigger=LockTrigger;
			// блокировок нет - инициализация соответствующих переменных
			BufLockCount = new int[(int)En_typeLockMouse.end_count];
			for(int i=0;i<BufLockCount.Length;i++)
			{
				BufLockCount[i]=0;
			}
		}
	}
	public static bool IsLockExitScene()
	{
		return (BufLockCount[(int)En_typeLockMouse.exit_scene]!=0)?true:false;
	}

	/// <summary>
	/// Only the full counter is checked here. Every other lock type blocks clicks through
	/// FullLockTrigger's layer and depth instead.
	/// </summary>
	public static bool GetMouseButtonState(ControlMouseEvents.En_typeStateMouseButton stateBtn, int btn_num)
	{
		if(BufLockCount[(int)En_typeLockMouse.full]==0)
		{
			// Anything other than down is treated as up.
			if((int)stateBtn==(int)En_typeStateMouseButton.down)
				return Input.GetMouseButtonDown(btn_num);
			else
				return Input.GetMouseButtonUp(btn_num);
		}
	return false;
	}
	
	// запрос о возможности обработки события нажатия клавиши мыши
	public static bool isFullLocking()
	{
		return (BufLockCount[(int)En_typeLockMouse.full]!=0)?true:false;
	}

// get locks of any upper priority
	static bool GetLockUpperOrEqualPriority(En_typeLockMouse typeLock)
	{
		bool lockstate=false;
		int i=0;
		while(!lockstate && i<=(int)typeLock)
		{
	    	if(BufLockCount[i]!=0){ lockstate=true; } else i++;
		}

		return lockstate;
	}
	// method LockObjectForTutorial lock all objects, except that in param (sample - "inv1 window14 usewoodB OpenLock1_panel")
	// enclosed in " " (sample: LockObjectsForTutorial("inv1 window14 usewoodB OpenLock1_panel");). 
	// This method check all objects in scene, choose tho who have layer == "Default" or an enabled Collider2D, and then lock them (using method LockMouseEvent)
	// creates internal list "ListAllObjForUnLock", which will be use by UnLockObjectsForTutorial, for nulification of "untutorial objects" valididty state
	public static void LockObjectsForTutorial ( string except_objnames)
	{
		string [] exceptObjectsNames = null;
		if(ListAllObjForUnLock==null) ListAllObjForUnLock = new List<GameObject>();
		else UnLockObjectsForTutorial();
		
		except_objnames+=" "+FullLockTrigger.name;
		// Trim removes the space added above when except_objnames is empty, leaving just the
		// trigger name.
		except_objnames=except_objnames.Trim();
		if(!string.IsNullOrEmpty(except_objnames))
		{
			// Splitting is on single spaces, so names containing spaces cannot be excepted.
			// Matching is by exact name, so every object sharing an excepted name is spared.
			exceptObjectsNames = except_objnames.Split( new char[]{' '});
		}
		
		// Inactive objects are not returned, so they are neither locked now nor unlocked later.
		GameObject[] ObjectsInScene=(GameObject[])GameObject.FindObjectsOfType(typeof(GameObject));
		foreach(GameObject b in ObjectsInScene)
		{
			bool IsExceptedObject = false;
			// go throw not excepted object
			if(exceptObjectsNames!=null && exceptObjectsNames.Length!=0)
			{
				foreach(string exceptName in exceptObjectsNames)
				{
					if(b.name==exceptName) { IsExceptedObject = true; break; }
				}
			}
			if(!IsExceptedObject)
			{
				// Default-layer objects are locked even without a collider. Objects on other
				// layers are locked only if they have an enabled Collider2D.
				if(b.layer==LayerMask.NameToLayer("Default") )
				{
					ListAllObjForUnLock.Add(b);
		   			LockMouseEvent(En_typeLockMouse.singleObj,b);
				}
				else
				{
					
					Collider2D col = b.GetComponent<Collider2D>();
					if(col!=null && col.enabled)
					{
						ListAllObjForUnLock.Add(b);
		   				LockMouseEvent(En_typeLockMouse.singleObj,b);
					}
				}
			}
		}
	}
	
	public static void UnLockObjectsForTutorial()
	{
		if(ListAllObjForUnLock!=null && ListAllObjForUnLock.Count!=0)
		{
			// Drains from the front until empty, so each recorded object gets exactly one
			// singleObj unlock.
			while(ListAllObjForUnLock.Count!=0)
			{
			GameObject b = ListAllObjForUnLock[0];
	   		ListAllObjForUnLock.Remove(b);
			UnLockMouseEvent(En_typeLockMouse.singleObj,b);
			}
		}
	}
	
	
	
	// запрет обработки события нажатия клавиши мыши
	public static int LockMouseEvent(En_typeLockMouse typeLock, GameObject gObj = null)
	{
		int result = 1;// можно блокировать бесконечно раз
		
		// позиция FullLockTrigger всегда привязывается к позиции камеры	(центр экрана)
		Vector3 fltPos = FullLockTrigger.transform.position;
		Vector3 camPos = Camera.main.transform.position;
		fltPos.x = camPos.x; fltPos.y = camPos.y;
		FullLockTrigger.transform.position = fltPos;

		
		switch(typeLock)
		{
			case En_typeLockMouse.map_scene:
			// режим блокировки используемый при закрытии карты в сцене main и открытии инвентори
			FullLockTrigger.layer=LayerMask.NameToLayer("Add_Main");
			FullLockTrigger.SetActive(true);
			// смещаем FullLockTrigger под 10 объект после карты на глубину
			fltPos = FullLockTrigger.transform.position;
			fltPos.z=13f;
			FullLockTrigger.transform.position = fltPos;
			result=1;
			break;
			case En_typeLockMouse.full:
			// режим блокировки всех событий мыши при открытии блокирующих окон -раскадровка при смене сцен, миниплан и т.п.
			// для всех обработчиков событий будет только возвращаться флаг блокирования
			FullLockTrigger.layer=LayerMask.NameToLayer("Interface");
			FullLockTrigger.SetActive(true);
			// смещаем FullLockTrigger под объект Interface глубину
			if(!GetLockUpperOrEqualPriority(typeLock))
			{
			fltPos = FullLockTrigger.transform.position;
			fltPos.z=13f;
			FullLockTrigger.transform.position = fltPos;
			}
			// Incremented after the check above, so the check reflects only locks taken before
			// this call.
			BufLockCount[(int)En_typeLockMouse.full]++;
			result=BufLockCount[(int)En_typeLockMouse.full];
				Debug.Log ("full LockMouseEvent");
			break;
			case En_typeLockMouse.all_but_opt_menu:
			if(!GetLockUpperOrEqualPriority(typeLock))
			{
			FullLockTrigger.layer=LayerMask.NameToLayer("Interface");
			// смещаем FullLockTrigger под 1-й объект после оптменю
			fltPos = FullLockTrigger.transform.position;
			fltPos.z=30f;
			FullLockTrigger.transform.position = fltPos;
			}
			
			FullLockTrigger.SetActive(true);
			BufLockCount[(int)En_typeLockMouse.all_but_opt_menu]++;
			result=BufLockCount[(int)En_typeLockMouse.all_but_opt_menu];
			break;
			case En_typeLockMouse.all_but_plus_inv:
			// Like the modes below, a lower-priority lock does not move the trigger while any
			// higher-or-equal lock is active. That keeps the stronger cover in place, but the
			// counter still rises.
			if(!GetLockUpperOrEqualPriority(typeLock))
			{
			FullLockTrigger.SetActive(true);
	
			FullLockTrigger.layer=LayerMask.NameToLayer("Interface");
			fltPos = FullLockTrigger.transform.position;
			fltPos.z=42f;
			FullLockTrigger.transform.position = fltPos;
			}
			BufLockCount[(int)En_typeLockMouse.all_but_plus_inv]++;
			result=BufLockCount[(int)En_typeLockMouse.all_but_plus_inv];
			break;
			case En_typeLockMouse.except_dialog:
			if(!GetLockUpperOrEqualPriority(typeLock))
			{
			
			FullLockTrigger.layer=LayerMask.NameToLayer("Interface");
			// смещаем FullLockTrigger под 1-й объект после диалога (глубина +1в50=51)
			fltPos = FullLockTrigger.transform.position;
			fltPos.z=51f;
			FullLockTrigger.transform.position = fltPos;
			}
			FullLockTrigger.SetActive(true);
			BufLockCount[(int)En_typeLockMouse.except_dialog]++;
			result=BufLockCount[(int)En_typeLockMouse.except_dialog];
			break;
			case En_typeLockMouse.except_diary:
			if(!GetLockUpperOrEqualPriority(typeLock))
			{
			
			
			// -1 means no miniplan is open. In that case the diary cover sits on Default instead
			// of the MiniPlan layer.
			if(ManagerMiniPlan.GetOpenedMiniplanNumber()!=-1)
			{
				FullLockTrigger.layer=LayerMask.NameToLayer("MiniPlan");
			}
			else
			{
				FullLockTrigger.layer=LayerMask.NameToLayer("Default");
			}
			// смещаем FullLockTrigger на объект 0 глубину
			fltPos = FullLockTrigger.transform.position;
			fltPos.z=0f;
			FullLockTrigger.transform.position = fltPos;
			}
			FullLockTrigger.SetActive(true);
			BufLockCount[(int)En_typeLockMouse.except_diary]++;
			result=BufLockCount[(int)En_typeLockMouse.except_diary];
			break;
			case En_typeLockMouse.main_scene:
			if(!GetLockUpperOrEqualPriority(typeLock))
			{
			FullLockTrigger.layer=LayerMask.NameToLayer("Default");
			fltPos = FullLockTrigger.transform.position;
			fltPos.z=0f;
			FullLockTrigger.transform.position = fltPos;
			}
			FullLockTrigger.SetActive(true);
			BufLockCount[(int)En_typeLockMouse.main_scene]++;
			result=BufLockCount[(int)En_typeLockMouse.main_scene];
			break;
		
			// Composite lock: it increments its own counter and locks the inventory buttons and
			// every inventory object each time. The unlock side releases them only when the
			// counter returns to zero.
			case En_typeLockMouse.when_fly_invObj://сложносoставной тип - блокирует все объекты, необходимые во время полета объекта в инвентори
                LockMouseEvent(En_typeLockMouse.singleObj,ManagerGlobaLFunc.ObjBtnMap);
                LockMouseEvent(En_typeLockMouse.singleObj,ManagerGlobaLFunc.ObjBtnDiary);
                LockMouseEvent(En_typeLockMouse.singleObj,ManagerGlobaLFunc.ObjBtnMenu);
                LockMouseEvent(En_typeLockMouse.singleObj,ManagerGlobaLFunc.ObjHelpFilling_inv_anim);
                foreach(GameObject obj in InventoryGlobFuncClass.ListInventoryObj)
				{
					LockMouseEvent(En_typeLockMouse.singleObj,obj);
				}
			BufLockCount[(int)En_typeLockMouse.when_fly_invObj]++;
			result=BufLockCount[(int)En_typeLockMouse.when_fly_invObj];	
			break;
			// Uncounted. Locking twice has the same effect as once, and a single unlock fully
			// releases.
			case En_typeLockMouse.singleObj:
				if(gObj!=null)
				{
					// LayerMaskToLayerNum(4) gives layer 2, the built-in Ignore Raycast layer, so
					// the object stops receiving raycast clicks. The unlock side moves any layer-2
					// object back to Default.
					if(gObj.layer==LayerMask.NameToLayer("Default")){ gObj.layer=LayerMaskToLayerNum(4); }
					else if(gObj.layer==LayerMask.NameToLayer("MiniPlan") || gObj.layer==LayerMask.NameToLayer("Interface")){
						Collider2D col = gObj.GetComponent<Collider2D>();
						// Objects on other layers are left untouched.
						if(col!=null){col.enabled=false;}
					}	
				}
			break;
			
			case En_typeLockMouse.exit_scene:
			// Counter only, no trigger change. It is read through IsLockExitScene.
			BufLockCount[(int)En_typeLockMouse.exit_scene]++;
			result=BufLockCount[(int)En_typeLockMouse.exit_scene];	
			break;		
			
			case En_typeLockMouse.btn_diary_map:
			// Looked up by name once and cached for later calls.
			if(ObjInvBtnDiary==null)  ObjInvBtnDiary = GameObject.Find("Btn_diary_inv");
			if(ObjInvBtnMap==null)  ObjInvBtnMap = GameObject.Find("Btn_map_inv");
			
			// SetInActive(false) here and SetInActive(true) on unlock; there is no counter.
			ObjInvBtnDiary.GetComponent<buttonfont_chang_img_behav>().SetInActive(false);	
			ObjInvBtnMap.GetComponent<buttonfont_chang_img_behav>().SetInActive(false);	
			break;
		}
		
		return result;
	}

	/// <summary>
	/// Each counted case decrements without going below zero, so extra unlocks are harmless. It
	/// returns the remaining count, except map_scene returns 0.
	/// </summary>
	public static int UnLockMouseEvent(En_typeLockMouse typeLock, GameObject gObj = null)
	{
		int result = 1;//можно разблокировать бесконечно раз
		
		
		switch(typeLock)
		{
			case En_typeLockMouse.map_scene:
			// Shared cascade: if nothing up to main_scene is locked, the trigger is hidden.
			// Otherwise the first priority range found clear defines the highest remaining lock,
			// and the trigger gets that lock's layer and depth. If full is still held, nothing
			// moves.
			if(!GetLockUpperOrEqualPriority(En_typeLockMouse.main_scene))
			{
			FullLockTrigger.SetActive(false);
			}
			else if(!GetLockUpperOrEqualPriority(En_typeLockMouse.except_diary))
			{
			FullLockTrigger.layer=LayerMask.NameToLayer("Default");
			// смещаем FullLockTrigger на объект 0 глубину
			Vector3 fltPos = FullLockTrigger.transform.position;
			fltPos.z=0f;
			FullLockTrigger.transform.position = fltPos;
			}
			else if(!GetLockUpperOrEqualPriority(En_typeLockMouse.except_dialog))
			{
			
			if(ManagerMiniPlan.GetOpenedMiniplanNumber()!=-1)
			{
				FullLockTrigger.layer=LayerMask.NameToLayer("MiniPlan");
			}
			else
			{
				FullLockTrigger.layer=LayerMask.NameToLayer("Default");
			}
			// смещаем FullLockTrigger на объект 0 глубину
			Vector3 fltPos = FullLockTrigger.transform.position;
			fltPos.z=0f;
			FullLockTrigger.transform.position = fltPos;
			}
			else if(!GetLockUpperOrEqualPriority(En_typeLockMouse.all_but_plus_inv))
			{
			FullLockTrigger.layer=LayerMask.NameToLayer("Interface");
			// смещаем FullLockTrigger под объект Interface глубину
			Vector3 fltPos = FullLockTrigger.transform.position;
			fltPos.z=51f;
			FullLockTrigger.transform.position = fltPos;
			}
			else if(!GetLockUpperOrEqualPriority(En_typeLockMouse.all_but_opt_menu))
			{
			FullLockTrigger.layer=LayerMask.NameToLayer("Interface");
			// смещаем FullLockTrigger под объект Interface глубину
			Vector3 fltPos = FullLockTrigger.transform.position;
			fltPos.z=42f;
			FullLockTrigger.transform.position = fltPos;
			}
			else if(!GetLockUpperOrEqualPriority(En_typeLockMouse.full))
			{
			FullLockTrigger.layer=LayerMask.NameToLayer("Interface");
			// смещаем FullLockTrigger под объект full глубину
			Vector3 fltPos = FullLockTrigger.transform.position;
			fltPos.z=30f;
			FullLockTrigger.transform.position = fltPos;
			
			}
			result=0;
			break;
			case En_typeLockMouse.full:
			if(BufLockCount[(int)En_typeLockMouse.full]!=0){BufLockCount[(int)En_typeLockMouse.full]--;}

				if(!GetLockUpperOrEqualPriority(En_typeLockMouse.main_scene))
				{
				FullLockTrigger.SetActive(false);
				}
				else if(!GetLockUpperOrEqualPriority(En_typeLockMouse.except_diary))
				{
				FullLockTrigger.layer=LayerMask.NameToLayer("Default");
				// смещаем FullLockTrigger на объект 0 глубину
				Vector3 fltPos = FullLockTrigger.transform.position;
				fltPos.z=0f;
				FullLockTrigger.transform.position = fltPos;
				}
				else if(!GetLockUpperOrEqualPriority(En_typeLockMouse.except_dialog))
				{
				
				if(ManagerMiniPlan.GetOpenedMiniplanNumber()!=-1)
				{
					FullLockTrigger.layer=LayerMask.NameToLayer("MiniPlan");
				}
				else
				{
					FullLockTrigger.layer=LayerMask.NameToLayer("Default");
				}
				// смещаем FullLockTrigger на объект 0 глубину
				Vector3 fltPos = FullLockTrigger.transform.position;
				fltPos.z=0f;
				FullLockTrigger.transform.position = fltPos;
				}
				else if(!GetLockUpperOrEqualPriority(En_typeLockMouse.all_but_plus_inv))
				{
				FullLockTrigger.layer=LayerMask.NameToLayer("Interface");
				// смещаем FullLockTrigger под объект Interface глубину
				Vector3 fltPos = FullLockTrigger.transform.position;
				fltPos.z=51f;
				FullLockTrigger.transform.position = fltPos;
				}
				else if(!GetLockUpperOrEqualPriority(En_typeLockMouse.all_but_opt_menu))
				{
				FullLockTrigger.layer=LayerMask.NameToLayer("Interface");
				// смещаем FullLockTrigger под объект Interface глубину
				Vector3 fltPos = FullLockTrigger.transform.position;
				fltPos.z=42f;
				FullLockTrigger.transform.position = fltPos;
				}
				else if(!GetLockUpperOrEqualPriority(En_typeLockMouse.full))
				{
				FullLockTrigger.layer=LayerMask.NameToLayer("Interface");
				// смещаем FullLockTrigger под объект full глубину
				Vector3 fltPos = FullLockTrigger.transform.position;
				fltPos.z=30f;
				FullLockTrigger.transform.position = fltPos;
				
				}

			result=BufLockCount[(int)En_typeLockMouse.full];
				Debug.Log ("full UnLockMouseEvent");
			break;
			case En_typeLockMouse.all_but_opt_menu:
			if(BufLockCount[(int)En_typeLockMouse.all_but_opt_menu]!=0) {BufLockCount[(int)En_typeLockMouse.all_but_opt_menu]--;}
			
				
				if(!GetLockUpperOrEqualPriority(En_typeLockMouse.main_scene))
				{
				FullLockTrigger.SetActive(false);
				}
				else if(!GetLockUpperOrEqualPriority(En_typeLockMouse.except_diary))
				{
				FullLockTrigger.layer=LayerMask.NameToLayer("Default");
				// смещаем FullLockTrigger на объект 0 глубину
				Vector3 fltPos = FullLockTrigger.transform.position;
				fltPos.z=0f;
				FullLockTrigger.transform.position = fltPos;
				}
				else if(!GetLockUpperOrEqualPriority(En_typeLockMouse.except_dialog))
				{
				
				if(ManagerMiniPlan.GetOpenedMiniplanNumber()!=-1)
				{
					FullLockTrigger.layer=LayerMask.NameToLayer("MiniPlan");
				}
				else
				{
					FullLockTrigger.layer=LayerMask.NameToLayer("Default");
				}
				// смещаем FullLockTrigger на объект 0 глубину
				Vector3 fltPos = FullLockTrigger.transform.position;
				fltPos.z=0f;
				FullLockTrigger.transform.position = fltPos;
				}
				else if(!GetLockUpperOrEqualPriority(En_typeLockMouse.all_but_plus_inv))
				{
				FullLockTrigger.layer=LayerMask.NameToLayer("Interface");
				// смещаем FullLockTrigger под объект Interface глубину
				Vector3 fltPos = FullLockTrigger.transform.position;
				fltPos.z=51f;
				FullLockTrigger.transform.position = fltPos;
				}
				else if(!GetLockUpperOrEqualPriority(En_typeLockMouse.all_but_opt_menu))
				{
				FullLockTrigger.layer=LayerMask.NameToLayer("Interface");
				// смещаем FullLockTrigger под объект Interface глубину
				Vector3 fltPos = FullLockTrigger.transform.position;
				fltPos.z=42f;
				FullLockTrigger.transform.position = fltPos;
				}





			result=BufLockCount[(int)En_typeLockMouse.all_but_opt_menu];
			break;
			case En_typeLockMouse.all_but_plus_inv:
			if(BufLockCount[(int)En_typeLockMouse.all_but_plus_inv]!=0){BufLockCount[(int)En_typeLockMouse.all_but_plus_inv]--;}
			
			if(!GetLockUpperOrEqualPriority(En_typeLockMouse.main_scene))
			{
			FullLockTrigger.SetActive(false);
			}
			else if(!GetLockUpperOrEqualPriority(En_typeLockMouse.except_diary))
			{
			FullLockTrigger.layer=LayerMask.NameToLayer("Default");
			// смещаем FullLockTrigger на объект 0 глубину
			Vector3 fltPos = FullLockTrigger.transform.position;
			fltPos.z=0f;
			FullLockTrigger.transform.position = fltPos;
			}
			else if(!GetLockUpperOrEqualPriority(En_typeLockMouse.except_dialog))
			{
			
			if(ManagerMiniPlan.GetOpenedMiniplanNumber()!=-1)
			{
				FullLockTrigger.layer=LayerMask.NameToLayer("MiniPlan");
			}
			else
			{
				FullLockTrigger.layer=LayerMask.NameToLayer("Default");
			}
			// смещаем FullLockTrigger на объект 0 глубину
			Vector3 fltPos = FullLockTrigger.transform.position;
			fltPos.z=0f;
			FullLockTrigger.transform.position = fltPos;
			}
			else if(!GetLockUpperOrEqualPriority(En_typeLockMouse.all_but_plus_inv))
			{
			FullLockTrigger.layer=LayerMask.NameToLayer("Interface");
			// смещаем FullLockTrigger под объект Interface глубину
			Vector3 fltPos = FullLockTrigger.transform.position;
			fltPos.z=51f;
			FullLockTrigger.transform.position = fltPos;
			}
			result=BufLockCount[(int)En_typeLockMouse.all_but_plus_inv];
			break;

		
			case En_typeLockMouse.except_dialog:
				
				if(BufLockCount[(int)En_typeLockMouse.except_dialog]!=0){BufLockCount[(int)En_typeLockMouse.except_dialog]--;}
				
				if(!GetLockUpperOrEqualPriority(En_typeLockMouse.main_scene))
				{
				FullLockTrigger.SetActive(false);
				}
				else if(!GetLockUpperOrEqualPriority(En_typeLockMouse.except_diary))
				{
				FullLockTrigger.layer=LayerMask.NameToLayer("Default");
				// смещаем FullLockTrigger на объект 0 глубину
				Vector3 fltPos = FullLockTrigger.transform.position;
				fltPos.z=0f;
				FullLockTrigger.transform.position = fltPos;
				}
				else if(!GetLockUpperOrEqualPriority(En_typeLockMouse.except_dialog))
				{
				
				if(ManagerMiniPlan.GetOpenedMiniplanNumber()!=-1)
				{
					FullLockTrigger.layer=LayerMask.NameToLayer("MiniPlan");
				}
				else
				{
					FullLockTrigger.layer=LayerMask.NameToLayer("Default");
				}
				// смещаем FullLockTrigger на объект 0 глубину
				Vector3 fltPos = FullLockTrigger.transform.position;
				fltPos.z=0f;
				FullLockTrigger.transform.position = fltPos;
				}
			result=BufLockCount[(int)En_typeLockMouse.except_dialog];
			break;
			case En_typeLockMouse.except_diary:
				
			if(BufLockCount[(int)En_typeLockMouse.except_diary]!=0){BufLockCount[(int)En_typeLockMouse.except_diary]--;}

				if(!GetLockUpperOrEqualPriority(En_typeLockMouse.main_scene))
				{
				FullLockTrigger.SetActive(false);
				}
				else if(!GetLockUpperOrEqualPriority(En_typeLockMouse.except_diary))
				{
				FullLockTrigger.layer=LayerMask.NameToLayer("Default");
				
				// смещаем FullLockTrigger на объект 0 глубину
				Vector3 fltPos = FullLockTrigger.transform.position;
				fltPos.z=0f;
				FullLockTrigger.transform.position = fltPos;
				}
			result=BufLockCount[(int)En_typeLockMouse.except_diary];
			break;
			case En_typeLockMouse.main_scene:
			if(BufLockCount[(int)En_typeLockMouse.main_scene]!=0){BufLockCount[(int)En_typeLockMouse.main_scene]--;}
			if(!GetLockUpperOrEqualPriority(En_typeLockMouse.main_scene))
			{
			FullLockTrigger.SetActive(false);
			}
			result=BufLockCount[(int)En_typeLockMouse.main_scene];
			break;
			case En_typeLockMouse.singleObj:
				if(gObj!=null)
				{
					if(gObj.layer==LayerMaskToLayerNum(4)){ gObj.layer=LayerMask.NameToLayer("Default"); }
					else if(gObj.layer==LayerMask.NameToLayer("MiniPlan") || gObj.layer==LayerMask.NameToLayer("Interface")) {
						Collider2D col = gObj.GetComponent<Collider2D>();
						if(col!=null){col.enabled=true;}
					}
				}
			break;
			case En_typeLockMouse.exit_scene:
			if(BufLockCount[(int)En_typeLockMouse.exit_scene]!=0){BufLockCount[(int)En_typeLockMouse.exit_scene]--;}
			break;
			
			case En_typeLockMouse.btn_diary_map:

			if(ObjInvBtnDiary==null)  ObjInvBtnDiary = GameObject.Find("Btn_diary_inv");
			if(ObjInvBtnMap==null)  ObjInvBtnMap = GameObject.Find("Btn_map_inv");
			
						ObjInvBtnDiary.GetComponent<buttonfont_chang_img_behav>().SetInActive(true);	
			ObjInvBtnMap.GetComponent<buttonfont_chang_img_behav>().SetInActive(true);	
			
			break;
			case En_typeLockMouse.when_fly_invObj:
			if(BufLockCount[(int)En_typeLockMouse.when_fly_invObj]!=0){BufLockCount[(int)En_typeLockMouse.when_fly_invObj]--;}
			
			// разблокируем только при нулевом счетчике
			if(BufLockCount[(int)En_typeLockMouse.when_fly_invObj]==0)
			{
                UnLockMouseEvent(En_typeLockMouse.singleObj,ManagerGlobaLFunc.ObjBtnMap);
                UnLockMouseEvent(En_typeLockMouse.singleObj,ManagerGlobaLFunc.ObjBtnDiary);
                UnLockMouseEvent(En_typeLockMouse.singleObj,ManagerGlobaLFunc.ObjBtnMenu);
                UnLockMouseEvent(En_typeLockMouse.singleObj,ManagerGlobaLFunc.ObjHelpFilling_inv_anim);
                foreach(GameObject obj in InventoryGlobFuncClass.ListInventoryObj)
				{
					UnLockMouseEvent(En_typeLockMouse.singleObj,obj);
				}
			}		
			result=BufLockCount[(int)En_typeLockMouse.when_fly_invObj];
			break;

		}
		
		return result;
	}	

	/// <summary>
	/// Converts a single-bit mask to its layer index, for example 4: 1→2→4 gives layer 2. The loop
	/// ends only when lmask is a power of two.
	/// </summary>
	static int LayerMaskToLayerNum(int lmask)
	{
		int layerNum=0; int LmaskEnum=1;
		while(lmask!=LmaskEnum)
		{
			LmaskEnum<<=1;layerNum++;
		}
		return layerNum;
	}
	
}
