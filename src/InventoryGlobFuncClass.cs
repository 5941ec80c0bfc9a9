using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The inventory: its items, one per slot in the order they were taken (an item sharing a non-zero
/// SubjId with one already there only flies to that slot and stacks on it), the items in flight,
/// the particle templates, the map/skip-hog buttons and the detail plan of an item with a plus.
/// Slot i lies where sound_play_ctrl's fly particle i aims.
/// </summary>
public static class InventoryGlobFuncClass
{
	// глубина иконок инвентаря, та же что в полете
	const float DEF_z_inventory_obj = 19.0f;

	public static List<GameObject> ListInventoryObj = new List<GameObject>();
	private static List<GameObject> ListFlyingObj = new List<GameObject>();

	public static GameObject ParticleClickOnInvObj;
	public static GameObject ParticleStopOnInvObj;
	public static GameObject CrossTextClassicHog;

	private static GameObject ObjBtnMapInv;
	private static GameObject ObjBtnSkipHogInv;

	public static bool F_DetailPlanOpened = false;
	public static bool F_DetailPlanOpening = false;
	public static GameObject PBg_DetailPlus_plan;
	public static GameObject AnimObjOpenDetailPlanBottom;
	public static GameObject AnimObjOpenDetailPlanUp;
	public static GameObject AnimObjOpenDetailPlanLeft;
	public static GameObject AnimObjOpenDetailPlanRight;

	public static void InitInventory(ManagerGlobaLFunc PMGlobalFunc)
	{
		ListInventoryObj = new List<GameObject>();
		ListFlyingObj = new List<GameObject>();

		ParticleClickOnInvObj = InitTemplate("ParticleClickOnInvObj");
		ParticleStopOnInvObj = InitTemplate("ParticleStopOnInvObj");
		CrossTextClassicHog = InitTemplate("CrossTextClassicHog");

		ObjBtnMapInv = GameObject.Find("Btn_map_inv");
		ObjBtnSkipHogInv = GameObject.Find("Btn_skip_hog_inv");
	}

	// the templates stay hidden across scenes and are copied when needed
	static GameObject InitTemplate(string name)
	{
		GameObject gObj = GameObject.Find(name);
		GameObject.DontDestroyOnLoad(gObj);
		gObj.SetActive(false);
		return gObj;
	}

	#region Taking in

	/// <summary>
	/// Sends a scene object flying into the inventory: it becomes an inventory item (kept across
	/// scenes) with the description, plural description, expected count, SubjId and plus option of
	/// the inventory XML tag of its name.
	/// </summary>
	public static void AddObjToInventory(GameObject obj)
	{
		string name = obj.name;

		xml_processing.ReadTagFromXmlFile(En_typeXml.inventory, name);
		string desc = xml_processing.GetXmlAttrValue("desc");
		string desc_mult = xml_processing.GetXmlAttrValue("desc_mult");
		int count = int.Parse(xml_processing.GetXmlAttrValue("count"));
		int id = int.Parse(xml_processing.GetXmlAttrValue("id"));
		bool plusOption = bool.Parse(xml_processing.GetXmlAttrValue("plus"));

		CloseUpUsedObjects();

		obj.transform.parent = null;
		GameObject.DontDestroyOnLoad(obj);
		if(obj.GetComponent<BoxCollider2D>() == null)
		{
			obj.AddComponent<BoxCollider2D>();
		}
		inventory_obj_class invComp = obj.AddComponent<inventory_obj_class>();

		int index;
		GameObject slotObj = GetObjectWithSameIDInInventory(id, null);
		if(slotObj != null)
		{
			index = ListInventoryObj.IndexOf(slotObj);
			invComp.pclassInvObjSave = slotObj.GetComponent<inventory_obj_class>().pclassInvObjSave;
		}
		else
		{
			index = ListInventoryObj.Count;
			ListInventoryObj.Add(obj);

			invComp.pclassInvObjSave = new InvObjSaveClass();
			invComp.pclassInvObjSave.name = name;
			invComp.pclassInvObjSave.textureName = UserDefinedClass.GetImageNameForInvObj(name);
			// a stacking item is counted when it lands
			invComp.pclassInvObjSave.count = (id == 0) ? 1 : 0;
			invComp.pclassInvObjSave.plusOption = plusOption;
			ManagerGlobaLFunc.PStrCurThrowScenes.ListInvObjSave.Add(invComp.pclassInvObjSave);
		}

		ListFlyingObj.Add(obj);

		invComp.StartFlyToInventory(desc, desc_mult, count, id, GetSlotPosition(index));
	}

	static Vector3 GetSlotPosition(int index)
	{
		Vector3 slotPos = ManagerSound.PscriptSoundCtrl.BufTargetFlyParticleFlyInv[index].transform.position;
		slotPos.z = DEF_z_inventory_obj;
		return slotPos;
	}

	/// <summary>
	/// Items used up on a scene (DestroyInventoryObject) are gone from their slots; the items after
	/// them move up into the freed slots.
	/// </summary>
	static void CloseUpUsedObjects()
	{
		if(ListInventoryObj.RemoveAll(invObj => invObj == null) == 0) return;

		for(int i = 0; i < ListInventoryObj.Count; i++)
		{
			inventory_obj_class invComp = ListInventoryObj[i].GetComponent<inventory_obj_class>();
			Vector3 slotPos = GetSlotPosition(i);
			if(!isObjectFlying(ListInventoryObj[i]) && invComp.initial_position != slotPos)
			{
				invComp.MoveInvObjInsideInventory(slotPos);
			}
		}
	}

	public static bool isAnyObjectFlying()
	{
		return ListFlyingObj.Count != 0;
	}

	public static bool isObjectFlying(GameObject obj)
	{
		return ListFlyingObj.Contains(obj);
	}

	public static void RemoveFromFlyingList(GameObject obj)
	{
		ListFlyingObj.Remove(obj);
	}

	#endregion

	#region Lookups

	/// <summary>
	/// The slot item, other than obj, with this non-zero SubjId (it may still be flying); null for
	/// SubjId 0, which never stacks.
	/// </summary>
	public static GameObject GetObjectWithSameIDInInventory(int id, GameObject obj)
	{
		if(id == 0) return null;

		foreach(GameObject invObj in ListInventoryObj)
		{
			if(invObj != null && invObj != obj && invObj.GetComponent<inventory_obj_class>().SubjId == id)
			{
				return invObj;
			}
		}
		return null;
	}

	/// <summary>
	/// Slot of the item with this SubjId, else of the last item of this name, else the next free
	/// slot.
	/// </summary>
	public static int GetIndexPositionInInventory(string name, int id)
	{
		GameObject slotObj = GetObjectWithSameIDInInventory(id, null);
		int index = (slotObj != null) ? ListInventoryObj.IndexOf(slotObj) : ListInventoryObj.FindLastIndex(invObj => invObj != null && invObj.name == name);

		return (index != -1) ? index : ListInventoryObj.Count;
	}

	/// <summary>
	/// The slot item of this name holding this count. With count 0 it is an item that has just
	/// landed in a slot of its own; a stacking one landing on it is not in the slots.
	/// </summary>
	public static GameObject IfObjectInInventory(string name, int count)
	{
		foreach(GameObject invObj in ListInventoryObj)
		{
			if(invObj != null && invObj.name == name && invObj.GetComponent<inventory_obj_class>().curCount == count)
			{
				return invObj;
			}
		}
		return null;
	}

	#endregion

	/// <summary>
	/// One more item of the stack: the counter under the icon shows how many of the expected count
	/// are there.
	/// </summary>
	public static void IncCountObjWithSubjectId(GameObject obj)
	{
		inventory_obj_class invComp = obj.GetComponent<inventory_obj_class>();

		invComp.curCount++;
		invComp.pclassInvObjSave.count = invComp.curCount;
		invComp.objTextSubjId.GetComponent<TextMesh>().text = invComp.curCount.ToString() + "/" + invComp.waitCount.ToString();
	}

	// items still in flight stay locked
	public static void UnLockAllInventoryObjects()
	{
		foreach(GameObject invObj in ListInventoryObj)
		{
			if(!isObjectFlying(invObj))
			{
				ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.singleObj, invObj);
			}
		}
	}

	/// <summary>
	/// During a hidden-object game the inventory shows the skip button in place of the map button.
	/// </summary>
	public static void SetBtnMapAndSkipHog(bool bSkipHog)
	{
		if(ObjBtnSkipHogInv != null)
		{
			ObjBtnSkipHogInv.SetActive(bSkipHog);
		}
		if(ObjBtnMapInv != null)
		{
			ObjBtnMapInv.SetActive(!bSkipHog);
		}
	}

	public static bool IsPointClickOnInventory(Vector3 point)
	{
		foreach(GameObject invObj in GameObject.FindGameObjectsWithTag("Tag_inventory"))
		{
			Bounds invBounds = invObj.GetComponent<SpriteRenderer>().bounds;
			point.z = invBounds.center.z;
			if(invBounds.Contains(point)) return true;
		}
		return false;
	}

	#region Detail plan

	/// <summary>
	/// On each scene load the plan is closed and hidden. Its background and the four opening
	/// animations are found once and kept across scenes.
	/// </summary>
	public static void InitDetailPlansOnScene()
	{
		if(F_DetailPlanOpened)
		{
			CloseDetailPlanInvObj();
		}
		F_DetailPlanOpening = false;

		PBg_DetailPlus_plan = InitDetailPlanObj(PBg_DetailPlus_plan, "Bg_DetailPlus_plan");
		AnimObjOpenDetailPlanBottom = InitDetailPlanObj(AnimObjOpenDetailPlanBottom, "AnimObjOpenDetailPlanBottom");
		AnimObjOpenDetailPlanUp = InitDetailPlanObj(AnimObjOpenDetailPlanUp, "AnimObjOpenDetailPlanUp");
		AnimObjOpenDetailPlanLeft = InitDetailPlanObj(AnimObjOpenDetailPlanLeft, "AnimObjOpenDetailPlanLeft");
		AnimObjOpenDetailPlanRight = InitDetailPlanObj(AnimObjOpenDetailPlanRight, "AnimObjOpenDetailPlanRight");
	}

	static GameObject InitDetailPlanObj(GameObject gObj, string name)
	{
		if(gObj == null)
		{
			gObj = GameObject.Find(name);
			if(gObj == null) return null;

			GameObject.DontDestroyOnLoad(gObj);
		}
		gObj.SetActive(false);
		return gObj;
	}

	/// <summary>
	/// Shows the plan's background with those of its children that UserDefinedClass names for the
	/// item (by its name, or for a stack by its SubjId). Opening plays the animation on the side
	/// the item lies on, under a full lock; its event (open_plus_anim_class.onAnimationEnd) ends
	/// the opening. With the plan open, another item only changes what it shows.
	/// </summary>
	public static void OpenDetailPlanInvObj(string name, int id, Vector3 posV3)
	{
		if(F_DetailPlanOpening) return;

		if(id != 0)
		{
			name = GetObjectWithSameIDInInventory(id, null).name;
		}

		string[] ArrPlanObjNames = UserDefinedClass.GetObjsForOpenDetailPlanInv(name).Split(' ');
		PBg_DetailPlus_plan.SetActive(true);
		for(int i = 0; i < PBg_DetailPlus_plan.transform.childCount; i++)
		{
			GameObject childObj = PBg_DetailPlus_plan.transform.GetChild(i).gameObject;
			childObj.SetActive(System.Array.IndexOf(ArrPlanObjNames, childObj.name) != -1);
		}

		if(F_DetailPlanOpened) return;

		F_DetailPlanOpening = true;
		ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.full, null);

		Vector3 dirV3 = posV3 - PBg_DetailPlus_plan.transform.position;
		GameObject animObj;
		if(Mathf.Abs(dirV3.y) >= Mathf.Abs(dirV3.x))
		{
			animObj = (dirV3.y < 0) ? AnimObjOpenDetailPlanBottom : AnimObjOpenDetailPlanUp;
		}
		else
		{
			animObj = (dirV3.x < 0) ? AnimObjOpenDetailPlanLeft : AnimObjOpenDetailPlanRight;
		}
		animObj.SetActive(true);
		animObj.GetComponent<Animator>().SetTrigger("F_start_open");
	}

	// releases the main scene locked when the plan opened
	public static void CloseDetailPlanInvObj()
	{
		F_DetailPlanOpened = false;
		PBg_DetailPlus_plan.SetActive(false);

		ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.main_scene, null);
	}

	#endregion
}
