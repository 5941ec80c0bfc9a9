/*
 * Keeps a full-screen fade sprite alive across scene loads, scales it once to cover the main
 * orthographic camera's view, then hides it. Its callbacks finish scene fade-outs (releasing a
 * full mouse lock and firing the scene-opened handler) and forward miniplan fade ends to
 * ManagerMiniPlan.
 */
using UnityEngine;
using System.Collections;

public class glob_fade_sprite : MonoBehaviour {
	
	ManagerGlobaLFunc  PMClobalFunc;

	void Awake() {
PMClobalFunc = ManagerGlobaLFunc.Instance;
		DontDestroyOnLoad (transform.gameObject);
		PMClobalFunc.InitSettingFadeSprite(gameObject);
	}
	
	// Use this for initialization
	void Start () {
		float camSide;
		float ogsrX = gameObject.GetComponent<Renderer>().bounds.size.x;
		float ogsrY = gameObject.GetComponent<Renderer>().bounds.size.y;
	
			camSide=Camera.main.orthographicSize;
			
		// i am using done experimental method for proportional correction. 
		Vector3 v = transform.localScale;
	
		// View width is 2*aspect*orthographicSize; e.g. size 5, aspect 1.6, bounds width 4, scale
		// 1 gives 2*8/4*1+0.5 = 4.5.
		v.x = 2 * ((Camera.main.aspect  * camSide) / ogsrX) * transform.localScale.x+0.5f;
		v.y = 2 * (camSide / ogsrY) * transform.localScale.y+0.5f;

		transform.localScale = v;

		// setup screennyy cover "fade sprite"
		gameObject.SetActive(false);
	}
	
	void OnFadeOutEnd()
	{
		ManagerGlobaLFunc.chain_open_scene_cam_plus_fade++;
		// The shared counter must reach 2 before the fade-out completes, then resets to 0.
		if(ManagerGlobaLFunc.chain_open_scene_cam_plus_fade>1)
		{
			ManagerGlobaLFunc.chain_open_scene_cam_plus_fade=0;
			StartCoroutine("DelayedOnFadeOutEnd");
		}
	}
	
	IEnumerator DelayedOnFadeOutEnd()
    {
        int i=0;
	// wait two successive frames
		while(i<2){ yield return null; i++; }

		// Releases one full-lock level only if one is held.
		if(ControlMouseEvents.isFullLocking())
		{
       ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.full,null);
		}

        gameObject.layer=LayerMask.NameToLayer("Default");
        gameObject.SetActive(false);
        
		Debug.Log("in OnFadeOutEnd");
		ManagerGlobaLFunc.OnEndOpeningAndFadeOutSceneHandler.Invoke();

	}
	
	
	
	void OnFadeInEndMiniplan()
	{
		ManagerMiniPlan.AnalysOnOpenMiniplan();
	}
	
	void OnFadeOutEndMiniplan()
	{
		gameObject.SetActive(false);
		ManagerMiniPlan.AnalysOnCloseMiniplan();
	}	
	
}
