/*
 * Slides a common interface panel vertically between its starting position and a position lowered
 * by the manager's maximum common-interface height, taking
 * ManagerGlobaLFunc.DEF_Time_Interface_Move seconds. StartSwimming records the direction and start
 * time, cancels any slide in progress and starts a coroutine that recomputes the offset from
 * elapsed time each frame. Once the slide passes its full duration, the coroutine snaps to the end
 * position for one frame. It then clears the parent of every object in the manager's
 * common-interface buffer except this one and stops.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
//async for animation and algoritm of movement
public class InterfCommonBgClass:MonoBehaviour {
	
	float startInvTime;
	bool bInVisible=false; //for flag
	
	/// <summary>
	/// Resting (fully shown) position captured in Awake; each frame's offset is measured from it
	/// rather than accumulated.
	/// </summary>
	Vector3 InitialCoordV3;
	
	ManagerGlobaLFunc PMClobalFunc;
	
	bool bDisableParent=false;

	void Awake(){
		InitialCoordV3=gameObject.transform.position;
		PMClobalFunc=ManagerGlobaLFunc.Instance;
			
		PMClobalFunc.InitSettingCommonInterface();
	}
	public void StartSwimming(bool toVisible){
		PMClobalFunc=ManagerGlobaLFunc.Instance;
		bInVisible=toVisible;
		startInvTime=Time.time;
		bDisableParent=false;

		// Cancelling first means a reversal mid-slide restarts from the full offset of the new
		// direction, not from the current position.
		StopAllCoroutines();//exception: if begin swiming in last swimming process
		StartCoroutine(SwimCommonInterfProcess());
	}
	
	IEnumerator SwimCommonInterfProcess(){
		while(true){
			
			Vector3 posV=InitialCoordV3;
			float deltaTime=Time.time-startInvTime;
			// Fraction of the slide completed: 0 at start, 1 at full duration; half the duration
			// gives 0.5.
			float deltaPropTime=deltaTime/ManagerGlobaLFunc.DEF_Time_Interface_Move;
			
			if(bInVisible==true){//to visible  
				if(deltaPropTime<=1){
					// When showing, the offset shrinks from the full height at fraction 0 to zero
					// at fraction 1, so the panel rises into place.
					posV.y-=((1-deltaPropTime)*PMClobalFunc.GetMaximumCommonInterfHeight());
					gameObject.transform.position=posV;
					yield return null;
				}else if(bDisableParent==false){
					gameObject.transform.position=InitialCoordV3;
					
					// Makes the snap frame run only once; the next frame goes to the detaching
					// branch.
					bDisableParent=true;
					yield return null;
				}else{
					foreach(GameObject gObj in ManagerGlobaLFunc.ListBufInterfCommonObjs){
						if(!gObj.Equals(gameObject)){
							gObj.transform.parent=null;
						}
					}
					yield break;
				}
				
			}else{
				if(deltaPropTime<=1){
					// When hiding, the offset grows from zero to the full height, so the panel
					// sinks out of view.
					posV.y-=(deltaPropTime*PMClobalFunc.GetMaximumCommonInterfHeight());
					gameObject.transform.position=posV;
					yield return null;
				}else if(bDisableParent==false){
					
					//Bug Free
					posV.y-=PMClobalFunc.GetMaximumCommonInterfHeight();
					gameObject.transform.position=posV;
					
					bDisableParent=true;
					yield return null;
				}else{
					foreach(GameObject gObj in ManagerGlobaLFunc.ListBufInterfCommonObjs){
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
