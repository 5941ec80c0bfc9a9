/*
 * Controls one inventory item. It flies the item from the scene into its slot, merges it with an
 * item of the same nonzero id already there, and then lets the player drag it on the cursor, open
 * its detail plan, move it between slots or scale it out. StartFlyToInventory locks mouse input
 * and triggers a scale animation; onScaleBeforeFlyEnd then times the flight, places the fly
 * particle and starts FlyProcess, which ends by unlocking the mouse and reporting arrival. Drag
 * state lives in isAttached, comeBack and the shared ManagerCursor.AttachedObjToCursor, which
 * Update and the attach methods keep in step.
 */
using UnityEngine;
using System.Collections;

public class inventory_obj_class : MonoBehaviour, IMouseAttaching 
{
  	// параметры скалирования
	const float def_koef_speed_fly = 0.09259259f;

  	// параметры перемещений
    const float Def_timeMoving = 0.2f;

	/// <summary>
	/// Seconds for the item to grow from scale 0.2 back to full size after ComeBackToInitPosition.
	/// </summary>
	const float def_time_scale_back = 0.2f;

	// общие для всех объектов инвентаря
	[HideInInspector]
	public string description;

	[HideInInspector]
	public string description_mult;

	[HideInInspector]
	public int waitCount;

	/// <summary>
	/// Set to 1 on arrival for items with id 0; items with an id are counted through
	/// InventoryGlobFuncClass instead.
	/// </summary>
	[HideInInspector]
	public int curCount;

	/// <summary>
	/// Zero marks a single item; any other value groups items that stack into one slot with a count
	/// label.
	/// </summary>
	[HideInInspector]
	public int SubjId;

	[HideInInspector]
	public Vector3 targetPosition;

	/// <summary>
	/// Its plusOption decides in OnMouseDown between opening the detail plan and dragging, so it
	/// must be assigned before the item can be clicked.
	/// </summary>
	[HideInInspector]
	public  InvObjSaveClass pclassInvObjSave;

	/// <summary>
	/// Count label created on arrival for items with a nonzero id; it is hidden while the item is
	/// dragged and carried along when the item moves between slots.
	/// </summary>
	[HideInInspector]
	public GameObject objTextSubjId = null;

	// передвижение иконок в инвентаре
	[HideInInspector]
	public Vector3 initial_position;

	// параметры анимации
	private Animator animator_cam;
	
	// параметры полета
	private float timeFlying;
	/// <summary>
	/// Time the flight began; FlyProcess measures progress from it.
	/// </summary>
	private float StartTimeFlying;
	private Vector3 startPosition;
	/// <summary>
	/// Time of the last accepted click; clicks within 0.07 s of it are ignored.
	/// </summary>
	private float TimeMDownFireOnce;

	/// <summary>
	/// Divisor on flight time: 1 by default, below 1 to slow this item behind an earlier flying
	/// item with the same id.
	/// </summary>
	private float kDecreaseFly = 1.0f;

	// параметры перемещений
	private Vector3 targMovePositon;
	private Vector3 startMovePositon;
	private float StartTimeMoving;

	// частицы
	private GameObject particleStartObj = null;
	private GameObject particleFlyObj = null;
	private GameObject particleStopObj = null;

	// параметры перетаскивания иконок в инвентаре
	[HideInInspector]
	public Vector3 attached_offset_v3 = Vector3.zero;
	/// <summary>
	/// True while the item follows the cursor.
	/// </summary>
	private  bool isAttached;
	/// <summary>
	/// True while the item grows back to full size in its slot.
	/// </summary>
	private  bool comeBack;
	private  float StartCallBackTime;

	private ParticleSystem[] BufParticlesComponentsFlyInvObj = null;

	public void StartFlyToInventory(string desc, string desc_mult, int count, int id, Vector3 targPos)	
	{
		// The item is retagged and moved to the Interface layer as soon as the flight is
		// requested; z is set before startPosition is read, so the flight starts at depth 19.
		gameObject.tag = "Untagged";
		gameObject.layer = LayerMask.NameToLayer("Interface");
				
		// Mouse events stay locked until the item has landed and FlyProcess releases the same lock
		// type.
		ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.when_fly_invObj, null);

		Vector3 v3pos = transform.position;
		v3pos.z = 19.0f;
		transform.position = v3pos;

		description = desc;
		description_mult = desc_mult;
		waitCount = count;
		curCount = 0;		
		SubjId = id;		
		targetPosition = targPos;
		startPosition = transform.position;		

		animator_cam = gameObject.GetComponent<Animator>();
		// An Animator with the fly controller is added only when the object has none.
		if(null == animator_cam)
		{
    		animator_cam = gameObject.AddComponent<Animator>();
    		
    		RuntimeAnimatorController rac = Resources.Load(@"Animations/Persist/Inventory/provod_inv", typeof(RuntimeAnimatorController)) as RuntimeAnimatorController;	
    		animator_cam.runtimeAnimatorController = rac;
		}
		animator_cam.SetTrigger("F_start_scale");

		// The click particle sits 3 units behind the item in z and is destroyed when the flight
		// starts.
		particleStartObj = Instantiate(InventoryGlobFuncClass.ParticleClickOnInvObj) as GameObject;
		particleStartObj.name = InventoryGlobFuncClass.ParticleClickOnInvObj.name + '_' + gameObject.name;
		particleStartObj.SetActive(true);
		Vector3 start_particle_pos = transform.position;
		start_particle_pos.z += 3.0f;
		particleStartObj.transform.position = start_particle_pos;
		particleStartObj.layer = LayerMask.NameToLayer("Interface");
	}

	/// <summary>
	/// Starts the actual flight and reads the fields set by StartFlyToInventory, so it must run
	/// after that method.
	/// </summary>
	private void onScaleBeforeFlyEnd()
	{		
		StartTimeFlying = Time.time;

		gameObject.GetComponent<Animator>().enabled = false;		

		// учитываем объекты с одинаковыми id
		kDecreaseFly = 1.0f;

		// Only items with an id can be slowed. If an earlier item with the same id is still flying
		// and 0.9 of this item's distance is less than that item's remaining distance, the flight
		// time is stretched. Example: distances 10 and 20 give k = 9/20 = 0.45, so this flight
		// takes about 2.2 times longer.
		if(SubjId != 0)
		{
			GameObject pObj = InventoryGlobFuncClass.GetObjectWithSameIDInInventory(SubjId, this.gameObject);
			if(InventoryGlobFuncClass.isObjectFlying(pObj))
			{
				// текущая позиция объекта вдогонку
				Vector3 PosFollowObj = pObj.transform.position;

				// его конечная позиция
      			Vector3 PosEndFollowObj = pObj.GetComponent<inventory_obj_class>().targetPosition;
				
				// путь от его текущей позиции до конца
				float DistFollowPos2End = Vector3.Distance( PosFollowObj, PosEndFollowObj );

				// затем мой путь до конца
				float DistFly2End = Vector3.Distance( gameObject.transform.position, PosEndFollowObj );

				// если мой путь до конца больше отстающего, то ускоряю себя
				if((DistFly2End*0.9f) < DistFollowPos2End)
				{
					kDecreaseFly = (DistFly2End*0.9f)/DistFollowPos2End;
				}
			}
		}

      	// Flight time grows linearly with distance at 0.09259259 s per unit, so a 10.8-unit flight
      	// lasts 1 s when kDecreaseFly is 1.
      	timeFlying = (def_koef_speed_fly * Vector3.Distance( transform.position, targetPosition ))/kDecreaseFly;

		if(particleStartObj != null)
		{
			Destroy(particleStartObj);
			particleStartObj = null;			
		}

		// The fly particle comes from pools indexed by the item's slot; if the primary one is
		// already active for another flight, the second pool is used.
		int indexIIP = InventoryGlobFuncClass.GetIndexPositionInInventory(gameObject.name, GetSubjectId());

		Vector3 start_secondparticle_pos = transform.position;
		start_secondparticle_pos.z = 23.0f;
		particleFlyObj = ManagerSound.PscriptSoundCtrl.BufPfFlyParticleFlyInv[indexIIP];
		if(particleFlyObj.activeSelf == true)
		{
			particleFlyObj = ManagerSound.PscriptSoundCtrl.BufPfFlyParticleDoubleFlyInv[indexIIP];
		}
		// The particle is switched off while its position, target and travel distance are set,
		// then switched on again with them in place.
		particleFlyObj.SetActive(false);
		particleFlyObj.transform.position = start_secondparticle_pos;
		EffectSettings esComponent = particleFlyObj.GetComponent<EffectSettings>();
		GameObject TargetFlyParticleObj = ManagerSound.PscriptSoundCtrl.BufTargetFlyParticleFlyInv[indexIIP];
		Vector3 trgFlyParticlePos = TargetFlyParticleObj.transform.position;
		esComponent.Target = TargetFlyParticleObj;
		esComponent.MoveDistance = Vector3.Distance( start_secondparticle_pos, trgFlyParticlePos );
		esComponent.MoveSpeed = 12.5f;
		particleFlyObj.SetActive(true);

		StartCoroutine(FlyProcess());
	}

	/// <summary>
	/// Each frame it sets scale and position from the fraction of flight time elapsed; after the
	/// loop it sets up counting, merging and input for the item in its slot.
	/// </summary>
	private IEnumerator  FlyProcess() 
	{			
		Vector3 v3;

    	while (true) 
    	{	
    		float curTime = Time.time;
			float koef = (curTime - StartTimeFlying)/timeFlying;

			// Scale grows from 1 to 1.3 over the first half of the flight and returns to 1 over
			// the second half; e.g. at koef 0.25 the scale is 1.15.
			if(curTime - StartTimeFlying < timeFlying/2.0f)
			{
    			v3 = Vector3.Lerp(Vector3.one, new Vector3(1.3f, 1.3f, 1.3f), 2.0f*koef);
    		}
    		else
    		{
    			v3 = Vector3.Lerp(new Vector3(1.3f, 1.3f, 1.0f), Vector3.one, 2.0f*koef - 1.0f);
    		}

			Vector3 v3_dist;
    		// At or past full time the item is snapped to the target, so it never stops short.
    		if (curTime - StartTimeFlying >= timeFlying)
			{
				// завершение полета объекта в инвентарь
				v3 = Vector3.one;
				v3_dist = targetPosition;
				transform.localScale = v3;
				transform.position = v3_dist;
				
				particleFlyObj.layer = LayerMask.NameToLayer("Interface");

				// The item leaves the flying list before the stop particle is spawned and the
				// follow-up below runs.
				InventoryGlobFuncClass.RemoveFromFlyingList( this.gameObject );

				particleStopObj = Instantiate(InventoryGlobFuncClass.ParticleStopOnInvObj) as GameObject;
				particleStopObj.SetActive(true);
				Vector3 v3_part = transform.position;
				v3_part.z++;
				particleStopObj.transform.position = v3_part;

				// This coroutine destroys the start and stop particles once they finish playing.
				StartCoroutine(WaitEndPlayingParticles());

    			break;
    		}
    		
    		// The position moves along a straight line at constant speed, with MoveTowards capping
    		// the step at the target.
    		v3_dist = Vector3.MoveTowards(startPosition, targetPosition, koef*Vector3.Distance(startPosition, targetPosition));
    		
    		transform.localScale = v3;
    		transform.position = v3_dist;

    	    yield return null;
    	}	

		// Items with an id get a bold count label when IfObjectInInventory finds this name. The
		// label is placed 3/8 of the sprite height below the centre at z 18, kept across scenes
		// and added to the shared buffer list.
		if(SubjId != 0)
		{
			if(InventoryGlobFuncClass.IfObjectInInventory(this.gameObject.name, 0) != null)
			{
				GameObject ObjtemlText = GameObject.Find("Text3dDescTemplate");
				objTextSubjId = Instantiate(ObjtemlText) as GameObject;
				objTextSubjId.name = gameObject.name + "_text_subjId";	
				objTextSubjId.GetComponent<MeshRenderer>().enabled = true;
				objTextSubjId.GetComponent<TextMesh>().fontSize = 28;
				objTextSubjId.GetComponent<TextMesh>().fontStyle = FontStyle.Bold;
				DontDestroyOnLoad(objTextSubjId);
				objTextSubjId.layer = LayerMask.NameToLayer("Interface");

				Vector3 SubjIdTextPosition = transform.position;
				SubjIdTextPosition.z = 18.0f;
				SubjIdTextPosition.y = SubjIdTextPosition.y - 3.0f*GetComponent<Renderer>().bounds.size.y/8.0f;
				objTextSubjId.transform.position = SubjIdTextPosition;
				
				InventoryGlobFuncClass.IncCountObjWithSubjectId( this.gameObject );
				
				ManagerGlobaLFunc.ListBufInventoryObjs.Add(objTextSubjId);
			}
		}
		else 
		{
			curCount = 1;
		}

		// If another item with the same id is already in the inventory, its count is raised, its
		// text switches to the plural description and this object is destroyed. Destroy takes
		// effect at the end of the frame, so the rest of this method still runs.
		GameObject pObj = InventoryGlobFuncClass.GetObjectWithSameIDInInventory( SubjId, this.gameObject );
		if(pObj != null)
		{
			InventoryGlobFuncClass.IncCountObjWithSubjectId( pObj );
			
			Destroy(this.gameObject);
			
			// объект с таким id уже есть
			description_behav comp_desc = pObj.GetComponent<description_behav>();
			comp_desc.SetText( description_mult );
		}
		else 
		{
			// включение файла описания для вывода 3d текста на экран
			description_behav comp_desc = this.gameObject.AddComponent<description_behav>();
			comp_desc.InitDescription();
			comp_desc.SetText( description );
			
			// подключение кнопки с эффектом
			button_scale_behav PBtnScaleBehav = this.gameObject.AddComponent<button_scale_behav>();
			PBtnScaleBehav.InitMyButton( 0.1f, 1.11f );
			
			isAttached = false;
			comeBack = false;
			initial_position = targetPosition;
			
			// The click debounce starts at arrival, so a click within 0.07 s of landing is
			// ignored.
			TimeMDownFireOnce = Time.time;
		}

		// объект в инвентаре, поэтому сразу делают доступными все инвентарные объекты
		InventoryGlobFuncClass.UnLockAllInventoryObjects();
		
		ManagerGlobaLFunc.ListBufInventoryObjs.Add(this.gameObject);
		
		// Releases the lock taken in StartFlyToInventory.
		ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.when_fly_invObj, null);
		
		// подключение метода для вызова после завершения прилетания объекта в инвентарь
		ManagerGlobaLFunc.OnArriveToInventoryHandler( name );
	}

	/// <summary>
	/// Polls each frame until both the start and stop particles are gone, destroying each once it
	/// stops playing; the counter reaches 2 only on a pass where both references are already null.
	/// </summary>
	IEnumerator WaitEndPlayingParticles()
	{
		int all_deleted = 0;

		do
		{ 
			all_deleted = 0;

			if(particleStartObj != null)
			{
				if(particleStartObj.GetComponent<ParticleSystem>().isPlaying == false)
				{
					Destroy(particleStartObj);
					particleStartObj = null; 
				}
			}
			else 
			{ 
				all_deleted++; 
			}

			if(particleStopObj != null)
			{
				if(particleStopObj.GetComponent<ParticleSystem>().isPlaying == false)
				{
					Destroy(particleStopObj);
					particleStopObj = null; 
				}
			}
			else 
			{ 
				all_deleted++; 
			}

			yield return null;
		}while(all_deleted < 2);
	}

	public int GetSubjectId()
	{
		return SubjId;
	}
	
	private void OnMouseDown()
	{
		if(TimeMDownFireOnce + 0.07 < Time.time)
		{
			// Clicks are ignored while an IMGUI control holds the mouse (hotControl nonzero).
			if(GUIUtility.hotControl == 0)
			{
				// With plusOption the click opens the detail plan, by id for counted items or by
				// object name for single items; otherwise it picks the item up.
				if(pclassInvObjSave.plusOption == true)
				{
					if(SubjId != 0)
					{
						InventoryGlobFuncClass.OpenDetailPlanInvObj("", SubjId, transform.position);
					}
					else 
					{
						InventoryGlobFuncClass.OpenDetailPlanInvObj(gameObject.name, 0, transform.position);
					}
				}
				else 
				{
					AttachToCursor();
				}
			}

			TimeMDownFireOnce = Time.time;
		}
	}

	public void ChangeLayerBeforeAttaching( string layerName )
	{
	}
	
	public void AttachToCursor(Vector2 v2_offset)
	{
		// The plain overload runs first because it resets the offset to zero.
		AttachToCursor();

		attached_offset_v3 = new Vector3( v2_offset.x, v2_offset.y, 0.0f );
	}

	public void AttachToCursor()
	{
		// A different object already on the cursor is sent back first, through whichever of the
		// three component types it has; if it is this same object, nothing changes.
		if(ManagerCursor.AttachedObjToCursor != null)
		{
			if(Equals(ManagerCursor.AttachedObjToCursor, gameObject))
			{
				return;
			}

			inventory_obj_class component_invObj  = ManagerCursor.AttachedObjToCursor.GetComponent<inventory_obj_class>();
			if(component_invObj != null)
			{
				component_invObj.ComeBackToInitPosition();
			}
			else 
			{
				active_object component_aObj = ManagerCursor.AttachedObjToCursor.GetComponent<active_object>();
				if(component_aObj != null)
				{
					component_aObj.ComeBackToInitPosition();
				}
				else 
				{
					add_inventory_class component_addInvObj = ManagerCursor.AttachedObjToCursor.GetComponent<add_inventory_class>();
					if(component_addInvObj != null)
					{
						component_addInvObj.ComeBackToInitPosition();
					}
				}
			}
		}

		attached_offset_v3 = Vector3.zero;

		// The collider stays off while the item is dragged; Update switches it back on once the
		// item has settled.
		gameObject.GetComponent<BoxCollider2D>().enabled = false;
		ManagerCursor.AttachedObjToCursor = gameObject;
		isAttached = true;
		comeBack = false;
		
		if(objTextSubjId != null)
		{
			objTextSubjId.SetActive(false);
		}
	}
	
	public void DetachFromCursor( bool b_full_detach )
	{
		isAttached = false;
		// With false the cursor keeps its reference to this object and only isAttached is cleared.
		if( b_full_detach == true)
		{
			ManagerCursor.AttachedObjToCursor = null;
		}
	}
	
	public bool IsAttachedToCursor()
	{
		return isAttached;
	}
	
	public void ComeBackToInitPosition()
	{
		// Does nothing unless the item is attached. The item jumps to initial_position at scale
		// 0.2, and Update grows it back.
		if(isAttached == true)
		{
			isAttached = false;
			comeBack= true;
			StartCallBackTime = Time.time;
			transform.localScale = new Vector3(0.2f, 0.2f, 1.0f);
			
			transform.position = initial_position;
			
			ManagerCursor.AttachedObjToCursor = null;
		}
	}
	
	private void Update () 
	{
		if(isAttached == true || comeBack == true)
		{
			if(isAttached == true)
			{
				Vector3 v3MousePos3d = Input.mousePosition;

				// The item follows the mouse in interface camera world space at z 10, shifted by
				// attached_offset_v3.
				v3MousePos3d = ManagerGlobaLFunc.PInterfaceCamera.ScreenToWorldPoint( v3MousePos3d );
				v3MousePos3d.z = 10.0f;
				transform.position = v3MousePos3d + attached_offset_v3;
			}
			else if(comeBack == true)
			{	
				// Fraction of the 0.2 s grow-back; e.g. 0.1 s in gives scale 0.6.
				float temp = (Time.time - StartCallBackTime)/def_time_scale_back;
				transform.localScale = Vector3.Lerp(new Vector3(0.2f, 0.2f, 0.2f), Vector3.one, temp);
				
				if(temp >= 1.0f)
				{
					comeBack = false;
					
					if(objTextSubjId != null)
					{
						objTextSubjId.SetActive(true);
					}
				}
			}
			
			// Once the item is neither dragged nor growing back, the collider is re-enabled and
			// the cursor reference is cleared if it still points here.
			if(isAttached == false && comeBack == false)
			{
				gameObject.GetComponent<BoxCollider2D>().enabled = true;
				if(Equals(gameObject, ManagerCursor.AttachedObjToCursor))
				{
					ManagerCursor.AttachedObjToCursor = null;
				}
			}
		}
	}

	public void MoveInvObjInsideInventory( Vector3 newPos )
	{
		if(objTextSubjId != null)
		{
			// The count label is parented to the item so it moves with it, and is unparented on
			// arrival.
			objTextSubjId.transform.parent = this.gameObject.transform;
		}
		targMovePositon = newPos;
		startMovePositon = this.gameObject.transform.position;
		StartTimeMoving = Time.time;
		
		StartCoroutine(MoveProcess());
		gameObject.GetComponent<BoxCollider2D>().enabled = false;
	}
	
	private IEnumerator  MoveProcess()
	{
		while (true) 
		{
			// The move lasts Def_timeMoving (0.2 s) at constant speed, so at 0.1 s the item is
			// halfway.
			float koef = (Time.time - StartTimeMoving)/Def_timeMoving;
			
			Vector3 v3_dist = Vector3.MoveTowards(startMovePositon, targMovePositon, koef*Vector3.Distance(startMovePositon, targMovePositon));				
			gameObject.transform.position = v3_dist;

			if(koef >= 1.0f)
			{
				gameObject.transform.position = targMovePositon;
				// The new slot becomes the home position for ComeBackToInitPosition.
				initial_position = targMovePositon;
				gameObject.GetComponent<BoxCollider2D>().enabled = true;
				if(objTextSubjId != null)
				{
					objTextSubjId.transform.parent = null;
				}

				break;
			}

			yield return null;
		}
	}

	public void DestroyInventoryObject()
	{
		Animator objAnim = gameObject.GetComponent<Animator>();
		if(objAnim != null)
		{
			// DestroyImmediate removes the old Animator and count label before the new Animator is
			// added below; Destroy would leave them until the end of the frame.
			DestroyImmediate(objAnim);
		}
		if(gameObject.GetComponent<inventory_obj_class>().objTextSubjId != null)
		{
			DestroyImmediate(gameObject.GetComponent<inventory_obj_class>().objTextSubjId);
		}

		objAnim = gameObject.AddComponent<Animator>();
		// A fresh Animator runs the scale-out controller; OnScaleDestroy removes the whole object.
		RuntimeAnimatorController rac = Resources.Load(@"Animations/Persist/Inventory/invobjScaleDestroy", typeof(RuntimeAnimatorController)) as RuntimeAnimatorController;	
		objAnim.runtimeAnimatorController = rac;
		objAnim.SetTrigger("F_start_scale_destroy");
	}

	private void OnScaleDestroy()
	{
		Destroy(gameObject);
	}
};
