using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

/// <summary>
/// The minigame table (skip button and the rest of its panel): slides in and out of view as
/// InventoryBgClass does for the inventory. Its position at Awake is the visible one.
/// </summary>
public class MinigameBgClass:MonoBehaviour {
	
	float startInvTime;
	bool bInVisible=false; //for flag
	public Vector3 InitialCoordV3;
	ManagerGlobaLFunc PMClobalFunc;
	bool bDisableParent=false;
	
	// The table is the parent the other table objects are hung on while sliding, so it goes
	// into the list itself.
	void Awake(){
		InitialCoordV3=gameObject.transform.position;
		PMClobalFunc=ManagerGlobaLFunc.Instance;
		PMClobalFunc.InitSettingMinigame();
		ManagerGlobaLFunc.ListBufMinigameObjs.Add(gameObject);
	}
	/// <summary>
	/// Restarts the slide. A call made mid-slide stops the current one and begins a new one from
	/// the rest position.
	/// </summary>
	public void StartSwimming(bool toVisible){
		bInVisible=toVisible;
		startInvTime=Time.time;
		bDisableParent=false;
		StopAllCoroutines();
		StartCoroutine(SwimMinigameProcess());
	}
	
	IEnumerator SwimMinigameProcess(){
		while(true){
			Vector3 posV=InitialCoordV3;
			float deltaTime=Time.time-startInvTime;
			float deltaPropTime=deltaTime/ManagerGlobaLFunc.DEF_Time_Interface_Move;
			
			// Only the slide into view reports its end to IntefaceEndSwimmingHandler.
			if(bInVisible==true){//to visible  
				if(deltaPropTime<=1){
					posV.y-=((1-deltaPropTime)*PMClobalFunc.GetMaximumMinigameHeight());
					gameObject.transform.position=posV;
					yield return null;
				}else if(bDisableParent==false){
					gameObject.transform.position=InitialCoordV3;
					
					bDisableParent=true;
					yield return null;
				}else{
					foreach(GameObject gObj in ManagerGlobaLFunc.ListBufMinigameObjs){
						if(!gObj.Equals(gameObject)){
							gObj.transform.parent=null;
						}
					}
					
					ManagerGlobaLFunc.IntefaceEndSwimmingHandler(En_typeInterface.minigame);
					yield break;
				}
				
			}else{
				if(deltaPropTime<=1){
					posV.y-=(deltaPropTime*PMClobalFunc.GetMaximumMinigameHeight());
					gameObject.transform.position=posV;
					yield return null;
				}else if(bDisableParent==false){
					posV.y-=PMClobalFunc.GetMaximumMinigameHeight();
					gameObject.transform.position=posV;
					
					bDisableParent=true;
					yield return null;
				}else{
					foreach(GameObject gObj in ManagerGlobaLFunc.ListBufMinigameObjs){
						if(!gObj.Equals(gameObject)){
							gObj.transform.parent=null;
						}
					}
					
					yield break;
				}
			}
		}
	}
}
