using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

public class InventoryBgClass:MonoBehaviour {
	
	float startInvTime;
	bool bInVisible=false; //for flag
	Vector3 InitialCoordV3;
	ManagerGlobaLFunc PMClobalFunc;
	bool bDisableParent=false;
	
	void Awake(){
		InitialCoordV3=gameObject.transform.position;
		PMClobalFunc=ManagerGlobaLFunc.Instance;
		PMClobalFunc.InitSettingInventory();
	}
	/// <summary>
	/// Restarts the slide. A call made mid-slide stops the current one and begins a new one from
	/// the rest position.
	/// </summary>
	public void StartSwimming(bool toVisible){
		bInVisible=toVisible;
		startInvTime=Time.time;
		bDisableParent=false;
		StopAllCoroutines();//exception: if begin swiming in last swimming process
		StartCoroutine(SwimInventoryProcess());
	}
	
	IEnumerator SwimInventoryProcess(){
		while(true){
			Vector3 posV=InitialCoordV3;
			float deltaTime=Time.time-startInvTime;
			float deltaPropTime=deltaTime/ManagerGlobaLFunc.DEF_Time_Interface_Move;
			
			// Only the slide into view reports its end to IntefaceEndSwimmingHandler.
			if(bInVisible==true){//to visible  
				if(deltaPropTime<=1){
					posV.y-=((1-deltaPropTime)*PMClobalFunc.GetMaximumInventoryHeight());
					gameObject.transform.position=posV;
					yield return null;
				}else if(bDisableParent==false){
					gameObject.transform.position=InitialCoordV3;
					
					bDisableParent=true;
					yield return null;
				}else{
					
					
					foreach(GameObject gObj in ManagerGlobaLFunc.ListBufInventoryObjs){
						if(!gObj.Equals(gameObject)){
							gObj.transform.parent=null;
						}
					}
					
					//Return Click yet;
					ManagerGlobaLFunc.IntefaceEndSwimmingHandler(En_typeInterface.inventory);
					yield break;
				}
				
			}else{
				if(deltaPropTime<=1){
					posV.y-=(deltaPropTime*PMClobalFunc.GetMaximumInventoryHeight());
					gameObject.transform.position=posV;
					yield return null;
				}else if(bDisableParent==false){
					
					//Bug Free
					posV.y-=PMClobalFunc.GetMaximumInventoryHeight();
					
					gameObject.transform.position=posV;
					
					bDisableParent=true;
					yield return null;
				}else{
					
					foreach(GameObject gObj in ManagerGlobaLFunc.ListBufInventoryObjs){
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
