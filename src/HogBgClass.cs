using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The background of the hidden-object table: it slides the table in and out as InventoryBgClass
/// does for the inventory, carrying the table's objects parented to it.
/// </summary>
public class HogBgClass:InventoryBgClass {

	protected override void InitTable(){
		PMClobalFunc.InitSettingHog();
		// the swim parents the table's objects to this one, found in the list by name
		ManagerGlobaLFunc.ListBufHogObjs.Add(gameObject);
	}
	protected override List<GameObject> TableObjs(){
		return ManagerGlobaLFunc.ListBufHogObjs;
	}
	protected override float TableHeight(){
		return PMClobalFunc.GetMaximumHogTableHeight();
	}
	protected override En_typeInterface TableType(){
		return En_typeInterface.hog;
	}
}
