using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

/// <summary>
/// The background of the hidden-object table: it slides the table in and out as InventoryBgClass
/// does for the inventory, carrying the table's objects parented to it.
/// </summary>
public class HogBgClass:MonoBehaviour {
	
	float startInvTime;
	bool bInVisible=false; //for flag
	Vector3 InitialCoordV3;
	ManagerGlobaLFunc PMClobalFunc;
	bool bDisableParent=false;
	
	void Awake(){
		InitialCoordV3=gameObject.transform.position;
		PMClobalFunc=ManagerGlobaLFunc.Instance;
		PMClobalFunc.InitSettingHog();
		// the swim parents the table's objects to this one, found in the list by name
		ManagerGlobaLFunc.ListBufHogObjs.Add(gameObject);
	}

	public void StartSwimming(bool toVisible){
		bInVisible=toVisible;
		startInvTime=Time.time;
		bDisableParent=false;
		StopAllCoroutines();//exception: if begin swiming in last swimming process
		StartCoroutine(SwimHogTableProcess());
	}
	
	IEnumerator SwimHogTableProcess(){
		while(true){
			Vector3 posV=InitialCoordV3;
			float deltaTime=Time.time-startInvTime;
			float deltaPropTime=deltaTime/ManagerGlobaLFunc.DEF_Time_Interface_Move;
			
			if(bInVisible==true){//to visible  
				if(deltaPropTime<=1){
					posV.y-=((1-deltaPropTime)*PMClobalFunc.GetMaximumHogTableHeight());
					gameObject.transform.position=posV;
					yield return null;
				}else if(bDisableParent==false){
					gameObject.transform.position=InitialCoordV3;
					
					bDisableParent=true;
					yield return null;
				}else{
					foreach(GameObject gObj in ManagerGlobaLFunc.ListBufHogObjs){
						if(!gObj.Equals(gameObject)){
							gObj.transform.parent=null;
						}
					}
					
					ManagerGlobaLFunc.IntefaceEndSwimmingHandler(En_typeInterface.hog);
					yield break;
				}
				
			}else{
				if(deltaPropTime<=1){
					posV.y-=(deltaPropTime*PMClobalFunc.GetMaximumHogTableHeight());
					gameObject.transform.position=posV;
					yield return null;
				}else if(bDisableParent==false){
					posV.y-=PMClobalFunc.GetMaximumHogTableHeight();
					
					gameObject.transform.position=posV;
					
					bDisableParent=true;
					yield return null;
				}else{
					foreach(GameObject gObj in ManagerGlobaLFunc.ListBufHogObjs){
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
