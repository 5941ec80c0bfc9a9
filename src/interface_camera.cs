/*
 * Runs a camera that persists across scenes. It queues screen-area captures and reads them after
 * the camera renders. It routes mouse clicks to close whichever overlay is open, advances pack
 * effects and help particles each frame, and animates a money transfer between two counters.
 * StartMakeScreenAreaToTexture stores a request per object; OnPostRender reads each area into a
 * texture and passes it to ManagerGlobaLFunc.OnCallBackScrTexture. Most state is held in static
 * fields of other manager classes, which Update reads and changes. Awake creates the queue, so it
 * has to run before any capture request.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Linq;
using System.Collections.Generic;

public class interface_camera : MonoBehaviour {
	private ManagerGlobaLFunc PMClobalFunc = null;
	/// <summary>
	/// Pending captures keyed by target object, at most one rectangle per object.
	/// </summary>
	private Dictionary<GameObject, Rect> DictScrToTexture = null;
	private ManagerHelp PMHelpFunc = null;

	// Use this for initialization
	void Awake () {
		DontDestroyOnLoad(this.gameObject);
		
		ManagerGlobaLFunc.InitCameraAspectRatioOnStart( GetComponent<Camera>() );

		PMClobalFunc = ManagerGlobaLFunc.Instance;
		PMClobalFunc.InitSettingInterfaceCamera( this.gameObject.GetComponent<Camera>() );

		PMHelpFunc = ManagerHelp.Instance;

		DictScrToTexture = new Dictionary<GameObject, Rect>();
	}

	public void StartMakeScreenAreaToTexture( GameObject Mesh3dObj, Rect scrArea )
	{
		// A repeat request for the same object replaces its rectangle, so only the latest area is
		// captured for it.
		if(DictScrToTexture.ContainsKey( Mesh3dObj ))
		{
			DictScrToTexture.Remove( Mesh3dObj );
		}
		DictScrToTexture.Add( Mesh3dObj, scrArea );
	}

	void OnPostRender()
	{
		if(DictScrToTexture.Count == 0)
			return;
		// The queue is copied and cleared before processing, so a capture requested during a
		// callback waits for the next render instead of changing the dictionary being enumerated.
		List<KeyValuePair<GameObject, Rect>> pending = DictScrToTexture.ToList();
		DictScrToTexture.Clear();
		foreach(KeyValuePair<GameObject, Rect> pair in pending)
		{
			ScreenAreaToTextureProcess( pair.Key, pair.Value );
		}
	}
	
	private void ScreenAreaToTextureProcess( GameObject Obj3d, Rect scrArea )
	{
		// Anti-aliasing is off for the read and restored to its previous value afterwards.
		int bufAntiAliasing = QualitySettings.antiAliasing;
		QualitySettings.antiAliasing = 0;

		// The texture size is the rectangle rounded to whole pixels, e.g. 100.4 by 50.6 gives 100
		// by 51, without mipmaps; ReadPixels copies the area into texture position (0,0) and Apply
		// uploads it.
		Texture2D tScreenTexture = new Texture2D( Mathf.RoundToInt( scrArea.width ), Mathf.RoundToInt( scrArea.height ), TextureFormat.ARGB32, false );
		
		tScreenTexture.ReadPixels( scrArea, 0, 0, false );
		tScreenTexture.Apply();
		
		QualitySettings.antiAliasing = bufAntiAliasing;

		// The finished texture goes to the callback together with the object it was requested for.
		ManagerGlobaLFunc.OnCallBackScrTexture( tScreenTexture, Obj3d );
	}
	
	void Update ()
	{
		// The right button (index 1), unless switched off globally, sends the object on the cursor
		// back to its start position.
		if (!ManagerGlobaLFunc.F_deactivate_right_mouse_click &&
		    ControlMouseEvents.GetMouseButtonState(ControlMouseEvents.En_typeStateMouseButton.down, 1))
		{
			IMouseAttaching selectedObj = ManagerGlobaLFunc.GetScriptAttachedInterface();
			
			if(selectedObj != null)
			{
				selectedObj.ComeBackToInitPosition();
			}			
		}

		// On a left click the else-if chain handles only the first open overlay, in this order:
		// submenu, dialog, detail plan, minigame help, diary, mini plan.
		if (ControlMouseEvents.GetMouseButtonState(ControlMouseEvents.En_typeStateMouseButton.down, 0))
		{
			if(MainMenuGlobClass.CurOpenSubMenu != MainMenuGlobClass.En_typeSubMenu.empty)
			{
				// Outside main_menu, a click outside the submenu background's sprite bounds closes
				// the submenu; z is set to the sprite's centre so that only x and y decide the
				// bounds test.
				if(ManagerGlobaLFunc.sceneCurName != "main_menu")
				{
					Vector3 v3Pos_temp = Camera.main.ScreenToWorldPoint( Input.mousePosition );
					if(ManagerRenderMenuClass.bgMenuObj != null)
					{
						SpriteRenderer screenSprite = ManagerRenderMenuClass.bgMenuObj.GetComponent<SpriteRenderer>();
						if(screenSprite != null)
						{
							v3Pos_temp.z = screenSprite.bounds.center.z;
							bool bClickOnblgMenu = screenSprite.bounds.Contains( v3Pos_temp );
							if (bClickOnblgMenu == false)
							{
								ManagerRenderMenuClass.bgMenuObj.GetComponent<subbg_for_rend_menu_class>().OnBeforeClosing();
								MainMenuGlobClass.PrepareForOpenSubMenu( MainMenuGlobClass.En_typeSubMenu.empty );
							}
						}
					}
				}//end if on not main menu
			}
			else if(ManagerDialog.F_opening == false && ManagerDialog.F_closing == false && ManagerDialog.F_opened == true)
			{
				// With a dialog fully opened and not animating, a click opens the next queued
				// dialog tag.
				ManagerDialog.OpenDialog( ManagerDialog.NextDlgTagToOpen );
			}
			else if(InventoryGlobFuncClass.F_DetailPlanOpened == true)
			{
				// The detail plan closes only when the click misses both its background and the
				// inventory.
				Vector3 v3Pos_temp = GetComponent<Camera>().ScreenToWorldPoint( Input.mousePosition );
				v3Pos_temp.z = InventoryGlobFuncClass.PBg_DetailPlus_plan.transform.position.z;
				bool bClickOnBgPlan = InventoryGlobFuncClass.PBg_DetailPlus_plan.GetComponent<SpriteRenderer>().bounds.Contains( v3Pos_temp );
				
				if(bClickOnBgPlan == false)
				{
					bool b_click_inv = InventoryGlobFuncClass.IsPointClickOnInventory( v3Pos_temp );
					if(b_click_inv == false)
					{
						InventoryGlobFuncClass.CloseDetailPlanInvObj();
					}
				}
			}
			else if(ManagerMinigame.F_mg_help_opened == true && ManagerMinigame.F_mg_help_closing == false) 
			{
				// Minigame help closes on a click outside it, unless it is already closing.
				if (ManagerMinigame.IfClickOnOpenMgHelp( Input.mousePosition ) == false) 
				{
					ManagerMinigame.CloseMgHelp();
				}
			}
			else if(ManagerDiary.F_diary_opened == true && ManagerDiary.F_diary_closing == false && ManagerDiary.F_diary_sliding == false) 
			{
				// The diary closes on a click outside it, unless it is closing or sliding.
				if (ManagerDiary.IfClickOnOpenDiary( Input.mousePosition ) == false) 
				{
					ManagerDiary.CloseDiary();
				}
			}
			else if(ManagerMiniPlan.GetOpenedMiniplanNumber() != -1 && ManagerMiniPlan.mpFrameObj != null)
			{
				// The mini plan closes only when the click misses its frame, hits no 2D collider
				// on the Interface layer through the interface camera, and no inventory object is
				// flying.
				Vector3 v3Pos_temp = GetComponent<Camera>().ScreenToWorldPoint( Input.mousePosition );
				v3Pos_temp.z = ManagerMiniPlan.mpFrameObj.transform.position.z;
				bool bClickOnmpFrameObj = ManagerMiniPlan.mpFrameObj.GetComponent<Collider2D>().bounds.Contains( v3Pos_temp );
				
				if(bClickOnmpFrameObj == false)
				{
					// The mask has only the Interface layer's bit set.
					int mask = 1 << LayerMask.NameToLayer("Interface");
					Ray rayInterf = ManagerGlobaLFunc.PInterfaceCamera.ScreenPointToRay(Input.mousePosition);
					RaycastHit2D hitInterf = Physics2D.GetRayIntersection(rayInterf, Mathf.Infinity, mask);
					if(hitInterf.transform == null)
					{
						if(InventoryGlobFuncClass.isAnyObjectFlying() == false)
						{
							ManagerMiniPlan.CloseMiniPlan(false);
						}
					}
				}
			}
			
			// Runs on every left click, whichever branch above was taken.
			ManagerDialog.OnClickCloseRejection();
		}
		
		// Each pack effect is advanced once per frame while its flag is on.
		if(ManagerPackOperation.F_pack_scale_active == true)
		{
			ManagerPackOperation.ScalingPackObjects();
		}
		
		if(ManagerPackOperation.F_pack_alpha_active == true)
		{
			ManagerPackOperation.DisappearAppearPackObjects();
		}
		
		if(ManagerPackOperation.F_pack_pulse_active == true)
		{
			ManagerPackOperation.PulsePackObjects();
		}
		
		if(ManagerPackOperation.F_pack_ripple_active == true)
		{
			ManagerPackOperation.RipplePackObjects();
		}

		// The main help particle object is switched off once its particle system has no live
		// particles.
		if (ManagerHelp.PHelpParticleMain != null) 
		{
			if (ManagerHelp.PHelpParticleMain.activeSelf == true) 
			{
				if(ManagerHelp.PHelpParticleMain.GetComponent<ParticleSystem>().IsAlive() == false)
				{
					ManagerHelp.PHelpParticleMain.SetActive(false); 
				}
			} 
		}
	}

	public void StartFlowMoney()
	{
		// The coroutine runs on this component, so it stops if this object is deactivated.
		StartCoroutine( FlowMoneyProcess() );
	}

	/// <summary>
	/// Each tick moves StepTickFlowMoney from the From counter to the To counter and shows both.
	/// Example with From 250 and step 100: ticks leave From at 150, then 50, then the last pass
	/// moves the remaining 50 and ends the loop.
	/// </summary>
	IEnumerator FlowMoneyProcess() 
	{		
		while (true) 
		{
			if(ManagerMoneyControl.ValueMoneyVisibleFrom <= ManagerMoneyControl.StepTickFlowMoney)
			{
				ManagerMoneyControl.ValueMoneyVisibleTo += ManagerMoneyControl.ValueMoneyVisibleFrom;
				ManagerMoneyControl.ValueMoneyVisibleFrom = 0;
				
				ManagerMoneyControl.CurrentSourceFromTextMesh.text = ManagerMoneyControl.ValueMoneyVisibleFrom.ToString();
				ManagerMoneyControl.CurrentSourceToTextMesh.text = ManagerMoneyControl.ValueMoneyVisibleTo.ToString();
				
				// After the last transfer it waits three default tick lengths, then calls
				// OnEndFlowMoney.
				yield return new WaitForSeconds(3*ManagerMoneyControl.Def_TimeOneTickFlowMoney);
				ManagerMoneyControl.OnEndFlowMoney();
				
				break;
			}
			else 
			{
				ManagerMoneyControl.ValueMoneyVisibleTo += ManagerMoneyControl.StepTickFlowMoney;
				ManagerMoneyControl.ValueMoneyVisibleFrom -= ManagerMoneyControl.StepTickFlowMoney;
				
				ManagerMoneyControl.CurrentSourceFromTextMesh.text = ManagerMoneyControl.ValueMoneyVisibleFrom.ToString();
				ManagerMoneyControl.CurrentSourceToTextMesh.text = ManagerMoneyControl.ValueMoneyVisibleTo.ToString();

				yield return new WaitForSeconds(ManagerMoneyControl.curTimeOneTickFlowMoney);
			}
		}
	}
};
