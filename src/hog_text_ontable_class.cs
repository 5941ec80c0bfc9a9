/*
 * A text label on the hog table naming one item to find, with a count of copies still wanted. When
 * a particle named "particle_" plus this object's name enters, the label updates its remaining
 * count and starts the scale animation. It also fades from a start color chosen by typeModify to
 * red. OnScaleIncrease then fades it out. In classic mode it turns grey with a crossing line once
 * all copies are found. In long_classic mode it fades to transparent while fading in the
 * replacement text from the handler, and then disables itself. Every fade measures from startTime
 * over DEF_time_change_color seconds.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
public class hog_text_ontable_class: MonoBehaviour {
	const float DEF_time_change_color=0.2f;
	/// <summary>
	/// Red highlight that the increase fade ends on and the decrease fade starts from.
	/// </summary>
	readonly Color actColor=new Color(1f,0f,0f,1f);
	public readonly Color endColor=new Color(0.5f,0.5f,0.5f,1f);
	public int SubjId;
	/// <summary>
	/// Copies required before the label counts as finished; countCurrent counts particles received
	/// so far.
	/// </summary>
	public int countWaiting=1;
	public int countCurrent=0;
	public string text_show;
	public EnHogTypeModify typeModify;
	
	Rigidbody2D rigBody2d;
	BoxCollider2D boxCol2d;
	TextMesh comptextMesh;
	
	float startTime;
	
	Color startColor;
	Color endColor_int;
	
	Animator compAnim;
	
	//mod crossing line for classic hog
	GameObject crossingObject;
	Color crossColor; //mod crossing line for classic hog
	SpriteRenderer compCrossSpriteRend;//mod crossing line for classic hog
	
	GameObject renewTextObj;
	TextMesh compRenewTextMesh;// text ponter for long hog
	
	/// <summary>
	/// Set when long_classic mode has no replacement text, so the decrease fade hides the label
	/// itself.
	/// </summary>
	bool disableAfterDecrease=false;//for disable game object after change text obj || text ponter place here
	
	Color endColorRenew_int;
	Color startColorRenew_int;
	
	
		
	void Start () {
		boxCol2d=gameObject.AddComponent<BoxCollider2D>();
		boxCol2d.isTrigger=true;
		
		rigBody2d=GetComponent<Rigidbody2D>();
		if(rigBody2d == null ){
			//OnTriggerEnter2D exception BugFree 
			rigBody2d=gameObject.AddComponent<Rigidbody2D>();
		}
		rigBody2d.mass=0;
		rigBody2d.gravityScale=0;
		rigBody2d.angularDrag=0;
		
		comptextMesh=gameObject.GetComponent<TextMesh>();
		
		compAnim=gameObject.GetComponent<Animator>();
		if(compAnim == null){
			compAnim=gameObject.AddComponent<Animator>();
			RuntimeAnimatorController controlClip=Resources.Load("Images/Interface/Animation/Text3dDescTemplate",typeof(RuntimeAnimatorController)) as RuntimeAnimatorController;
			compAnim.runtimeAnimatorController=controlClip;		
		}
	}

	void OnTriggerEnter2D(Collider2D other) {
		if(other.gameObject.name == "particle_"+gameObject.name){
			countCurrent+=1;
			// Example: countWaiting 3; the first hit gives countShow 2 and text "name x 2", the
			// second gives 1 and the plain name.
			int countShow=countWaiting-countCurrent;
			if(countShow>1){//mod
				comptextMesh.text=text_show+" x "+countShow.ToString();
			}else{
				comptextMesh.text=text_show;
			}
			other.gameObject.GetComponent<Collider2D>().enabled=false;
			compAnim.SetTrigger("F_start_scale");
			
			// Restarts the fade clock for the increase coroutine.
			startTime=Time.time;
			
			
			// Only normal and complex set a start color; any other value leaves startColor as it
			// was.
			switch (typeModify){
				case EnHogTypeModify.normal:
					startColor=new Color(0.35f,1f,0f,1f);
				break;
				case EnHogTypeModify.complex:
					startColor=new Color(1f,1f,0.3f);
				break;
			}
			StartCoroutine(ChangeColorIncreaseProcess());
		}
	}
	void OnScaleIncrease(){
		// Restarts the fade clock so the decrease (and renew) fades run from this moment.
		startTime=Time.time;
		Vector3 newPos;//for crossing line
		float xscale;
		float yscale;
		MeshRenderer crossMeshRend;
		
		//For simple Lincense sheild exception
		if(transform.childCount!=0){
			// Only the first child is detached and hidden.
			Transform childTr=transform.GetChild(0);
			childTr.parent=null;
			childTr.gameObject.SetActive(false);
		}
		
		switch (ManagerHog.CurrentHogType){
				case EnHogType.classic:
					// A partial find fades back from red to the start color instead of grey and
					// gets no crossing line.
					if(countCurrent>=countWaiting){
						endColor_int=endColor;
						
						crossingObject=Instantiate(InventoryGlobFuncClass.CrossTextClassicHog) as GameObject;
						// Kept in ListBufHogObjs so the manager holds the spawned line along with
						// the other hog objects.
						ManagerGlobaLFunc.ListBufHogObjs.Add(crossingObject);//put into memory
						crossingObject.SetActive(true);
						compCrossSpriteRend=crossingObject.GetComponent<SpriteRenderer>();
						
						//ScaleMesh
						crossMeshRend=gameObject.GetComponent<MeshRenderer>();
						// Scaling the cross line's own localScale by the bounds ratio makes it end up
						// the same world size as the text mesh.
						xscale=crossMeshRend.bounds.size.x/compCrossSpriteRend.bounds.size.x*crossingObject.transform.localScale.x;
						yscale=crossMeshRend.bounds.size.y/compCrossSpriteRend.bounds.size.y*crossingObject.transform.localScale.y;
						newPos=crossingObject.transform.localScale;
						newPos.x=xscale;
						newPos.y=yscale;
						crossingObject.transform.localScale=newPos;
						
						crossColor=compCrossSpriteRend.color;
						// The line fades from this transparent copy of its color to white, in step
						// with the text.
						crossColor.a=0f;
						
						//SetMesh
						newPos=transform.position;
						newPos.z-=1;
						crossingObject.transform.position=newPos;
						
						crossingObject.tag="Tag_hog";
						
					}else{
						endColor_int=startColor;
					}
				StartCoroutine(ChangeColorDecreaseProcess());
				break;
				case EnHogType.long_classic:
					hog_long_classic scrPtr=(hog_long_classic)ManagerHog.GetHogReference(EnHogType.classic);//only classic type enougth but last-find-function is overwrite defualt
					// The handler returns the text object that replaces this one, or null when
					// there is none.
					renewTextObj=scrPtr.ReNewLastFindedObj(gameObject);//for disable this text object after another text show
					
					endColor_int=endColor;
					// Fades to full transparency rather than leaving a visible grey label.
					endColor_int.a=0f;
					StartCoroutine(ChangeColorDecreaseProcess());
					
					if(renewTextObj!=null){
						
						compRenewTextMesh=renewTextObj.GetComponent<TextMesh>();
						
						endColorRenew_int=compRenewTextMesh.color;
						startColorRenew_int=endColorRenew_int;
						// The replacement starts invisible and fades to its own original color.
						startColorRenew_int.a=0f;
						compRenewTextMesh.color=startColorRenew_int;
						StartCoroutine(ChangeColorRenewProcess());
					}else{
						disableAfterDecrease=true;
					}
				break;
		}
	}
	
	
	
	IEnumerator ChangeColorIncreaseProcess () {
		while(true){
			
			
			float koef=(Time.time-startTime)/DEF_time_change_color;
			if(koef < 1f){
				comptextMesh.color=Color.Lerp(startColor,actColor,koef);
			}else{
				comptextMesh.color=actColor;
				yield break;
			}
			yield return null;
		}
	}
	IEnumerator ChangeColorDecreaseProcess () {
		while(true){
			
			float koef=(Time.time-startTime)/DEF_time_change_color;
			if(koef < 1f){
				comptextMesh.color=Color.Lerp(actColor,endColor_int,koef);
				// compCrossSpriteRend is set only for a finished classic label, so other labels
				// skip the line fade.
				if(compCrossSpriteRend != null) compCrossSpriteRend.color=Color.Lerp(crossColor,Color.white,koef); //mod crossing line for classic hog
				
			}else{
				comptextMesh.color=endColor_int;
				if(compCrossSpriteRend != null) compCrossSpriteRend.color=Color.white; //mod crossing line for classic hog
				
				// Leaves the loop with break rather than yield break so the disable check below
				// still runs.
				break;
			}
			yield return null;
		}
		if(disableAfterDecrease){
			disableAfterDecrease=false;
			gameObject.SetActive(false);
		}
	}
	
	//only long hog process
	IEnumerator ChangeColorRenewProcess () {
		while(true){
			float koef=(Time.time-startTime)/DEF_time_change_color;
			if(koef < 1f){
				compRenewTextMesh.color=Color.Lerp(startColorRenew_int,endColorRenew_int,koef);
				
			}else{
				compRenewTextMesh.color=endColorRenew_int;
				// Deactivating this object stops its coroutines, including the decrease fade that
				// runs on the same clock.
				gameObject.SetActive(false);
				yield break;
			}
			
			yield return null;
		}
	}
}
