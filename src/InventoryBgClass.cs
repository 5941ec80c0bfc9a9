/*
 * Slides the inventory table down out of view or back up to its resting position, using the same
 * time-based scheme as the common interface panel. Four virtual hooks supply the settings call,
 * the buffered objects, the slide height and the interface type, so a subclass can reuse the
 * coroutine unchanged. After the slide ends, every buffered object other than this one has its
 * parent cleared. Only the showing direction then notifies
 * ManagerGlobaLFunc.IntefaceEndSwimmingHandler with the table type.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

public class InventoryBgClass:MonoBehaviour {
	
	float startInvTime;
	bool bInVisible=false; //for flag
	/// <summary>
	/// Resting position, captured in Awake before InitTable runs; every frame's target is computed
	/// from it.
	/// </summary>
	public Vector3 InitialCoordV3;
	protected ManagerGlobaLFunc PMClobalFunc;
	bool bDisableParent=false;
	
	void Awake(){
		InitialCoordV3=gameObject.transform.position;
		PMClobalFunc=ManagerGlobaLFunc.Instance;
		// Virtual call from Awake, so an override sets up its own table at the same point in
		// startup.
		InitTable();
	}

	// The inventory's settings, objects, height and interface type; HogBgClass and MinigameBgClass
	// slide their tables the same way with their own.
	protected virtual void InitTable(){
		PMClobalFunc.InitSettingInventory();
	}
	protected virtual List<GameObject> TableObjs(){
		return ManagerGlobaLFunc.ListBufInventoryObjs;
	}
	protected virtual float TableHeight(){
		return PMClobalFunc.GetMaximumInventoryHeight();
	}
	protected virtual En_typeInterface TableType(){
		return En_typeInterface.inventory;
	}

	public void StartSwimming(bool toVisible){
		bInVisible=toVisible;
		startInvTime=Time.time;
		bDisableParent=false;
		// Restarting clears any unfinished slide, so the new slide begins from the full offset of
		// its direction.
		StopAllCoroutines();//exception: if begin swiming in last swimming process
		StartCoroutine(SwimInventoryProcess());
	}
	
	IEnumerator SwimInventoryProcess(){
		while(true){
			Vector3 posV=InitialCoordV3;
			float deltaTime=Time.time-startInvTime;
			// Example: a quarter of the move time elapsed gives 0.25, so the table sits 75% of the
			// height low when showing.
			float deltaPropTime=deltaTime/ManagerGlobaLFunc.DEF_Time_Interface_Move;
			
			if(bInVisible==true){//to visible  
				if(deltaPropTime<=1){
					posV.y-=((1-deltaPropTime)*TableHeight());
					gameObject.transform.position=posV;
					yield return null;
				}else if(bDisableParent==false){
					gameObject.transform.position=InitialCoordV3;
					
					// Guarantees one frame at the exact end position before the detach step.
					bDisableParent=true;
					yield return null;
				}else{
					
					
					foreach(GameObject gObj in TableObjs()){
						if(!gObj.Equals(gameObject)){
							gObj.transform.parent=null;
						}
					}
					
					//Return Click yet;
					ManagerGlobaLFunc.IntefaceEndSwimmingHandler(TableType());
					yield break;
				}
				
			}else{
				if(deltaPropTime<=1){
					// Hiding lowers the table by a growing share of the height, reaching the full
					// height at fraction 1.
					posV.y-=(deltaPropTime*TableHeight());
					gameObject.transform.position=posV;
					yield return null;
				}else if(bDisableParent==false){
					
					//Bug Free
					posV.y-=TableHeight();
					
					gameObject.transform.position=posV;
					
					bDisableParent=true;
					yield return null;
				}else{
					
					foreach(GameObject gObj in TableObjs()){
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
