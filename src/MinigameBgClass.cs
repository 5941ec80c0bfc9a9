using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The minigame table (skip button and the rest of its panel): slides in and out of view as
/// InventoryBgClass does for the inventory. Its position at Awake is the visible one.
/// </summary>
public class MinigameBgClass:InventoryBgClass {

	// The table is the parent the other table objects are hung on while sliding, so it goes
	// into the list itself.
	protected override void InitTable(){
		PMClobalFunc.InitSettingMinigame();
		ManagerGlobaLFunc.ListBufMinigameObjs.Add(gameObject);
	}
	protected override List<GameObject> TableObjs(){
		return ManagerGlobaLFunc.ListBufMinigameObjs;
	}
	protected override float TableHeight(){
		return PMClobalFunc.GetMaximumMinigameHeight();
	}
	protected override En_typeInterface TableType(){
		return En_typeInterface.minigame;
	}
}
