/*
 * Drives the main camera's side of scene transitions and the animated cursor. Start resets the
 * camera triggers and may send the opening trigger to every collected camera. The closed-scene and
 * miniplan handlers act only on the instance on Camera.main. The opened-scene handler counts calls
 * in a static that Start also resets, and finishes its work two frames after every second call.
 * SetAnimatedCursor runs a coroutine that cycles ManagerCursor frames, and Update keeps the
 * full-lock trigger aligned with the camera.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic; // For Dictionary

public class main_camera : MonoBehaviour {
	/// <summary>
	/// Cached in Start; OnScene_closed uses it, so that handler relies on Start having run.
	/// </summary>
	private ManagerGlobaLFunc PMClobalFunc;

    private Animator animator_cam;

    /// <summary>
    /// Run flag for the cursor coroutine: clearing it stops the animation, and while it is true
    /// SetAnimatedCursor starts no second coroutine.
    /// </summary>
    private bool F_active_animated_cursor;
   
    void Awake()
    {

        F_active_animated_cursor = false;
        ManagerGlobaLFunc.InitCameraAspectRatioOnStart(GetComponent<Camera>());
        StopCoroutine("ActiveBlinkProcess");
    }

	void Start () {
   PMClobalFunc = ManagerGlobaLFunc.Instance;

    animator_cam = Camera.main.GetComponent<Animator>();
     // Clearing both triggers stops one left pending from earlier from playing an opening or
     // closing animation unasked.
     animator_cam.ResetTrigger("F_start_show_closing");
     animator_cam.ResetTrigger("F_start_show_opening");
      Debug.Log("in Start main_camera");
     ManagerGlobaLFunc.chain_open_scene_cam_plus_fade = 0;
     if (ManagerGlobaLFunc.bStartCameraOpenEffect)
     {
           // The flag is consumed here, so the opening trigger goes out once each time the flag is
           // raised.
           ManagerGlobaLFunc.bStartCameraOpenEffect = false;
          
           Debug.Log("in Start main_camera F_start_show_opening");
     // Each listed camera must carry an Animator for this call; sound_play_ctrl rebuilds the list
     // on each scene load.
     foreach (Camera camera_ in ManagerGlobaLFunc.ListCamerasMovingOnExitScene)
     {
     camera_.GetComponent<Animator>().SetTrigger("F_start_show_opening");
     }
    }
     Debug.Log("main_camera in end of Start");

	}

    void OnScene_closed()
    {
        Debug.Log("in scene_closed");
        // Only the component on Camera.main asks for sceneNextName to be loaded.
        if (gameObject.GetComponent<Camera>().Equals(Camera.main))
        {
                    PMClobalFunc.ExitCurrentSceneAndLoadNext(PMClobalFunc.sceneNextName, true, false);
        }
    }

    void OnScene_opened()
    {
        ManagerGlobaLFunc.chain_open_scene_cam_plus_fade++;
        // Example: after Start sets the counter to 0, the first call makes it 1 and returns; the
        // second makes it 2, resets it and starts the delayed part, so that part runs once per two
        // calls.
        if (ManagerGlobaLFunc.chain_open_scene_cam_plus_fade > 1)
        {
            ManagerGlobaLFunc.chain_open_scene_cam_plus_fade = 0;
            StartCoroutine("DelayedOnScene_opened");
        }
    }

    private IEnumerator DelayedOnScene_opened()
    {
      int i = 0;
      while (i < 2)
      {
          yield return null;
          i++;
      }
      if (ControlMouseEvents.isFullLocking())
          ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.full);

      ManagerGlobaLFunc.ObjFadeSp.layer = LayerMask.NameToLayer("Default");
      ManagerGlobaLFunc.ObjFadeSp.SetActive(false);
      Debug.Log("in scene_opened");
      ManagerGlobaLFunc.OnEndOpeningAndFadeOutSceneHandler();
    }

   
    void OnMiniplan_opened()
    {
        if (gameObject.GetComponent<Camera>().Equals(Camera.main))
        {
            ManagerMiniPlan.AnalysOnOpenMiniplan();
        }
    }

    void OnMiniplan_closed()
    {
        if (gameObject.GetComponent<Camera>().Equals(Camera.main))
        {
            ManagerMiniPlan.AnalysOnCloseMiniplan();
        }
    }

    public void SetAnimatedCursor(bool activate)
    {
        if (gameObject.GetComponent<Camera>().Equals(Camera.main))
        {
            // Only a change from off to on starts the coroutine; false lets a running one end
            // after its current wait.
            if (activate && !F_active_animated_cursor)
            {
                F_active_animated_cursor = activate;
                StartCoroutine(AnimatedCursorProcessing());
            }
            else
                F_active_animated_cursor = activate;
        }
    }

    private IEnumerator AnimatedCursorProcessing()
    {
     // breset is set at the top of each pass and cleared only by gear_anim, take_anim or
     // exit_anim, so any other cursor type ends the loop while F_active_animated_cursor stays as
     // it was.
     bool breset = false;
     Vector2 hotSpot = Vector2.zero; 
     while (F_active_animated_cursor && !breset)
     {
    	 breset = true;

    	if (ManagerCursor.GetCursorType() == ManagerCursor.En_typeCursor.gear_anim)
    	{
    		breset = false;
    		// The frame index lives in ManagerCursor. Example with 8 textures: after frame 7 is
    		// shown, CurFrame reaches 8, equals Count and wraps to 0.
    		Cursor.SetCursor(ManagerCursor.CursorGear_anim.ListCursorT2d[ManagerCursor.CursorGear_anim.CurFrame], hotSpot, CursorMode.Auto);  
			ManagerCursor.CursorGear_anim.CurFrame++;
			if (ManagerCursor.CursorGear_anim.CurFrame == ManagerCursor.CursorGear_anim.ListCursorT2d.Count)
				ManagerCursor.CursorGear_anim.CurFrame = 0;

		   // The delay is koefSpeed hundredths of a second, e.g. 5 gives 0.05 s; the flag is
		   // checked again after the wait so no frame follows a stop.
		   yield return new WaitForSeconds(ManagerCursor.CursorGear_anim.koefSpeed * 0.01f);
		   if (!F_active_animated_cursor)
			{
				break;
		    }
		}
		else if (ManagerCursor.GetCursorType() == ManagerCursor.En_typeCursor.take_anim)
    	{
    		breset = false;
        	
    		Cursor.SetCursor(ManagerCursor.CursorTake_anim.ListCursorT2d[ManagerCursor.CursorTake_anim.CurFrame], hotSpot, CursorMode.Auto);					
			ManagerCursor.CursorTake_anim.CurFrame++;
			if (ManagerCursor.CursorTake_anim.CurFrame == ManagerCursor.CursorTake_anim.ListCursorT2d.Count)
				ManagerCursor.CursorTake_anim.CurFrame = 0;

		   yield return new WaitForSeconds(ManagerCursor.CursorTake_anim.koefSpeed * 0.01f);
		   if (!F_active_animated_cursor)
			{
				break;
		    }
		}
		else if (ManagerCursor.GetCursorType() == ManagerCursor.En_typeCursor.exit_anim)
    	{
     		breset = false;

     		switch (ManagerCursor.GetCursorDirection())
			{
				case ManagerCursor.En_directionCursor.up:
				{
				Cursor.SetCursor(ManagerCursor.CursorExitUp_anim.ListCursorT2d[ManagerCursor.CursorExitUp_anim.CurFrame], hotSpot, CursorMode.Auto);	
				ManagerCursor.CursorExitUp_anim.CurFrame++;
				if (ManagerCursor.CursorExitUp_anim.CurFrame == ManagerCursor.CursorExitUp_anim.ListCursorT2d.Count)
					ManagerCursor.CursorExitUp_anim.CurFrame = 0;
					yield return new WaitForSeconds(ManagerCursor.CursorExitUp_anim.koefSpeed * 0.01f);
					// continue goes to the while test, which fails once the flag is cleared, so
					// the loop ends just as break does above.
					if (!F_active_animated_cursor)
					continue;
				}
				break;
				case ManagerCursor.En_directionCursor.down:
				{
				Cursor.SetCursor(ManagerCursor.CursorExitDown_anim.ListCursorT2d[ManagerCursor.CursorExitDown_anim.CurFrame], hotSpot, CursorMode.Auto);					
				ManagerCursor.CursorExitDown_anim.CurFrame++;
				if (ManagerCursor.CursorExitDown_anim.CurFrame == ManagerCursor.CursorExitDown_anim.ListCursorT2d.Count)
					ManagerCursor.CursorExitDown_anim.CurFrame = 0;
				yield return new WaitForSeconds(ManagerCursor.CursorExitDown_anim.koefSpeed * 0.01f);
				if (!F_active_animated_cursor)
					continue;
				}	
				break;
				case ManagerCursor.En_directionCursor.left:
				{
				Cursor.SetCursor(ManagerCursor.CursorExitLeft_anim.ListCursorT2d[ManagerCursor.CursorExitLeft_anim.CurFrame], hotSpot, CursorMode.Auto);					
				ManagerCursor.CursorExitLeft_anim.CurFrame++;
				if (ManagerCursor.CursorExitLeft_anim.CurFrame == ManagerCursor.CursorExitLeft_anim.ListCursorT2d.Count)
					ManagerCursor.CursorExitLeft_anim.CurFrame =0;
				yield return new WaitForSeconds(ManagerCursor.CursorExitLeft_anim.koefSpeed * 0.01f);
				if (!F_active_animated_cursor)
					continue;
				}
				break;
				case ManagerCursor.En_directionCursor.right:
				{
				     Cursor.SetCursor(ManagerCursor.CursorExitRight_anim.ListCursorT2d[ManagerCursor.CursorExitRight_anim.CurFrame], hotSpot, CursorMode.Auto);					
		             ManagerCursor.CursorExitRight_anim.CurFrame++;
		             if (ManagerCursor.CursorExitRight_anim.CurFrame == ManagerCursor.CursorExitRight_anim.ListCursorT2d.Count)
						ManagerCursor.CursorExitRight_anim.CurFrame = 0;
					yield return new WaitForSeconds(ManagerCursor.CursorExitRight_anim.koefSpeed * 0.01f);
					if (!F_active_animated_cursor)
						continue;
				}	
				break;
			}
		}
	}
    
    }

    void Update()
    {
        if (ControlMouseEvents.FullLockTrigger != null  && ControlMouseEvents.FullLockTrigger.activeSelf)
        {
            Vector3 tmp_pos = ControlMouseEvents.FullLockTrigger.transform.position;
            Vector3 cur_pos = transform.position;
            // The trigger takes the camera's x and y but keeps its own z, following the camera
            // sideways at the same depth.
            tmp_pos.x = cur_pos.x;
            tmp_pos.y = cur_pos.y;
            ControlMouseEvents.FullLockTrigger.transform.position = tmp_pos;
        }
    }


}
