/*
 * Marks one item's slot on the hog table as a shadow that reacts when a matching particle arrives.
 * Awake registers the object with ManagerHog. Start adds a trigger collider, a weightless
 * rigidbody and, if missing, an animator with a loaded controller. When a collider named
 * "particle_" plus this object's name enters, its collider is switched off, the scale animation is
 * triggered and the object is passed to the classic hog handler. StartMoveToNewPosition slides the
 * shadow horizontally to a new x.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
public class hog_shadow_ontable_class: MonoBehaviour {
	
	const float speed_move=0.21f;
	
	PolygonCollider2D boxCol2d;
	Rigidbody2D rigBody2d;
	Animator compAnim;
	
	public bool isMoving=false;
	float startTimeMove;
	
	public Vector3 newpositionV3;
	
	void Awake(){
		ManagerHog.RegisterAsShadowHogObject(gameObject);
	}
	// Use this for initialization
	void Start () {
		boxCol2d=gameObject.AddComponent<PolygonCollider2D>();
		boxCol2d.isTrigger=true;
		
		// A 2D trigger callback needs a Rigidbody2D on at least one of the two objects, so one is
		// added if absent.
		rigBody2d=GetComponent<Rigidbody2D>();
		if(rigBody2d == null ){
			//OnTriggerEnter2D exception BugFree 
			rigBody2d=gameObject.AddComponent<Rigidbody2D>();
		}
		rigBody2d.mass=0;
		rigBody2d.gravityScale=0;
		rigBody2d.angularDrag=0;
		
		compAnim=gameObject.GetComponent<Animator>();
		if(compAnim == null){
			compAnim=gameObject.AddComponent<Animator>();
			RuntimeAnimatorController controlClip=Resources.Load("Images/Interface/Animation/l07_hog_krab_shadow",typeof(RuntimeAnimatorController)) as RuntimeAnimatorController;
			compAnim.runtimeAnimatorController=controlClip;		
		}
	}

	void OnTriggerEnter2D(Collider2D other) {
		if(other.gameObject.name == "particle_"+gameObject.name) {
			// Turning off the particle's collider keeps the same particle from triggering again.
			other.gameObject.GetComponent<Collider2D>().enabled=false;
			compAnim.SetTrigger("F_start_scale");
			
			hog_shadow scrPtr=(hog_shadow)ManagerHog.GetHogReference(EnHogType.classic);
			scrPtr.ReNewLastFindedObj(gameObject);
			
		}
	}
	void OnScaleDecrease(){
		StopCoroutine(MoveToNewPositionProcess());
		gameObject.SetActive(false);
		
	}
	
	public void StartMoveToNewPosition(float newposX){
		newpositionV3=transform.position;
		newpositionV3.x=newposX;
		// While a move runs, only the target is updated; the running coroutine reads newpositionV3
		// each frame and heads to the new x.
		if(isMoving == false){
			isMoving=true;
			startTimeMove=Time.time;
			StartCoroutine(MoveToNewPositionProcess());
		}
	}
	
	IEnumerator MoveToNewPositionProcess(){
		while(true){
			float deltaTime=Time.time-startTimeMove;
			
			// The step limit grows with elapsed time, so the motion speeds up: after 1 second each
			// frame may move up to 0.21 units.
			transform.position=Vector3.MoveTowards(transform.position,newpositionV3,deltaTime*speed_move);
			// Finishing is judged on x alone; y and z come from the position at the call.
			if(Mathf.Approximately(transform.position.x,newpositionV3.x)){
				isMoving=false;
				yield break;
			}
			yield return null;
		}
	}
}
