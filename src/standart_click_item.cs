/*
 * A clickable hog item. On Awake it registers with ManagerHog; in Start it adds a
 * PolygonCollider2D if missing so OnMouseDown can fire, hides a different object of the same name,
 * and adds a scale animator if none exists. A click is ignored within 0.07 seconds of the last
 * handled one. It is also ignored when a GUI control holds the mouse, when the manager's click
 * handler refuses it, or when the classic hog does not have this object on its table. An optional
 * IHogClickReaction component can then veto it. Otherwise the item moves 5 units lower on z, flies
 * to the hog table and plays the take sound.
 */
using UnityEngine;
using System;
public class standart_click_item : MonoBehaviour {
	float TimeMDownFireOnce;
	GameObject removingTextObj;
	void Awake(){
		ManagerHog.RegisterAsClickHogObject(gameObject);
		
	}
	void Start(){
		if(gameObject.GetComponent<PolygonCollider2D>() == null)
			gameObject.AddComponent<PolygonCollider2D>();
		
		// GameObject.Find returns the first active object with this name; when that is another
		// object, the other one is hidden.
		GameObject buffObj=GameObject.Find(gameObject.name);
		if(!gameObject.Equals(buffObj)){
			buffObj.SetActive(false);
		}
		TimeMDownFireOnce=Time.time;
		
		Animator anim=gameObject.GetComponent<Animator>();
		if(anim == null){
			anim=gameObject.AddComponent<Animator>();
			RuntimeAnimatorController controlClip=Resources.Load("Animations/Hog/click_hog_scale",typeof(RuntimeAnimatorController)) as RuntimeAnimatorController;
			anim.runtimeAnimatorController=controlClip;
		}
		
	}
	
	void OnMouseDown () {
		// Example: after a handled click at 10.00, one at 10.05 is ignored and leaves the
		// timestamp unchanged; one at 10.08 passes.
		if((TimeMDownFireOnce+0.07)<Time.time){
			// Short-circuit order means the manager's handler is called only when no GUI control
			// is hot.
			if(GUIUtility.hotControl==0 && ManagerGlobaLFunc.OnMouseClickHogItemHandler(gameObject)){//first variant exception
				
				IHogClickReaction scrClickReact=null;
				HogImplementationClass scrHog=(HogImplementationClass)ManagerHog.GetHogReference(EnHogType.classic);
				
				if(scrHog.IsAssociatedObjectOnHogTable(gameObject)==true){
					scrClickReact=GetComponent(typeof(IHogClickReaction)) as IHogClickReaction;
					if(scrClickReact != null ){
						if(scrClickReact.HogClickObjReactionOnMouse(gameObject)){
							
							Vector3 newZ=transform.position;
							newZ.z-=5;
							transform.position=newZ;
							
							scrHog.FlyToHogTable(gameObject,gameObject.name);
							ManagerSound.PlaySound("take_hog", ManagerSound.En_stream.FX);
						}
					}else{//if hog has only hog class;
						
						Vector3 newZ=transform.position;
						newZ.z-=5;
						transform.position=newZ;
						ManagerSound.PlaySound("take_hog", ManagerSound.En_stream.FX);
						scrHog.FlyToHogTable(gameObject,gameObject.name);
					}
					
				}
				
			}
			// Updated after any click outside the guard window, even one the checks above
			// rejected.
			TimeMDownFireOnce=Time.time;
		}
	}
	
	void onScaleClickEnd(){
		gameObject.SetActive(false);
	}
	
}
