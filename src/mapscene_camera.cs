/*
 * Drives the map scene. Start computes scroll limits from the background, centres the camera on
 * the previous scene's spot and places one icon per scene state, then fades the map in. Update
 * scrolls the camera with keyboard axes or a left-button mouse drag, kept inside the limits.
 * StartCloseMap fades out and loads the chosen scene. On the way it re-enables the persistent map
 * camera, which map_camera then fades back in.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using System.Text.RegularExpressions;
	
public class mapscene_camera : MonoBehaviour
{
	int test_index = 0;
	
	public GameObject ObjBg;
	
	public GameObject ObjAccessAndTaskOnScene;
	public GameObject ObjAccessOnlyScene;
	public GameObject ObjIamHere;
	
	bool b_mouse_btn_drag = false;
	
	ManagerGlobaLFunc PMClobalFunc;
	
	Bounds bgBounds;
	
	float def_min_x_scroll_bound = -3.41f;
	float def_max_x_scroll_bound = 3.41f;
	float def_min_y_scroll_bound = -6.4f;
	float def_max_y_scroll_bound = 6.4f;
	
	float def_speed_kbd_scroll = 7f;
	float def_speed_mouse_drag = 13f;
	
	// Use this for initialization
	void Start () 
	{
		// Start swaps the full mouse lock, set by map_camera during its fade-out, for the
		// map-scene lock. ProcessOpenMap releases that lock when the fade-in ends.
		ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.full);
		ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.map_scene);
		
		b_mouse_btn_drag = false;
		
		// The map and interface cameras are switched off, so only this scene's camera renders the
		// map.
		ManagerGlobaLFunc.PMapCamera.enabled = false;
		ManagerGlobaLFunc.PInterfaceCamera.enabled = false;
		
		PMClobalFunc = ManagerGlobaLFunc.Instance;
		
		Vector3 tf_pos_v3;
		Vector2 pos_world_v2;
		
		// orthographicSize is half the view height, and multiplying it by aspect gives half the
		// width. Insetting the background bounds by these keeps the whole view on the background.
		// For example, a background spanning x -10..10 with a half width of 4 gives a scroll range
		// of -6..6.
		float orig_vert_bounds_camera = Camera.main.orthographicSize;
		float orig_horz_bounds_camera = Camera.main.orthographicSize * Camera.main.aspect;
		
		bgBounds = ObjBg.GetComponent<SpriteRenderer>().bounds;
		
		def_min_x_scroll_bound = bgBounds.min.x + orig_horz_bounds_camera;
		def_max_x_scroll_bound = bgBounds.max.x - orig_horz_bounds_camera;
		
		def_min_y_scroll_bound = bgBounds.min.y + orig_vert_bounds_camera;
		def_max_y_scroll_bound = bgBounds.max.y - orig_vert_bounds_camera;
		
		// ObjIamHere marks the previous scene's map spot exactly. The camera centres on the same
		// spot after it is clamped into the scroll range.
		Vector2 prev_pos = UserDefinedClass.GetStartMapPosition(ManagerGlobaLFunc.scenePrevName);
		tf_pos_v3 = ObjIamHere.transform.position;
		
		tf_pos_v3.x = prev_pos.x;
		tf_pos_v3.y = prev_pos.y;
		
		ObjIamHere.transform.position = tf_pos_v3;
		
			prev_pos.x = Mathf.Clamp(prev_pos.x, def_min_x_scroll_bound, def_max_x_scroll_bound);
			prev_pos.y = Mathf.Clamp(prev_pos.y, def_min_y_scroll_bound, def_max_y_scroll_bound);
			
			//SetCameraPos
			tf_pos_v3 = transform.position;
			tf_pos_v3.x = prev_pos.x;
			tf_pos_v3.y = prev_pos.y;
			transform.position = tf_pos_v3;
		
		//set map scenes
		tf_pos_v3.z = ObjBg.transform.position.z - 5f;
		
		// Scene names are built with two-digit padding up to DEF_Scenes_Count, so index 7 gives
		// scene07. Each name fetches its map position and a string of space-separated state names.
		for(int index_scene = 1; index_scene <= UserDefinedClass.DEF_Scenes_Count; index_scene++)
		{
			GameObject item_copy;
			
			string StrTarget = "scene" + index_scene.ToString("D2");
			
			pos_world_v2 = UserDefinedClass.GetStartMapPosition(StrTarget);
			
			tf_pos_v3.x = pos_world_v2.x;
			tf_pos_v3.y = pos_world_v2.y;
			
			string StrData = UserDefinedClass.GetSceneStateOnMap(StrTarget);
			
			string[] param;
			ManagerMap.En_type_scene_state_map TypeMapState;
			param = Regex.Split(StrData, " ");
			
			// Each token is parsed as an En_type_scene_state_map name, so a token that is not one
			// makes Enum.Parse throw. A no_access token creates nothing, and each access_only or
			// access_tasks token creates one icon, so repeated tokens stack icons at the same
			// spot.
			foreach(string curState in param)
			{	
				TypeMapState = (ManagerMap.En_type_scene_state_map)System.Enum.Parse(typeof(ManagerMap.En_type_scene_state_map), curState);
				item_copy = null;
				
				switch(TypeMapState)
				{
					case ManagerMap.En_type_scene_state_map.access_only:
						item_copy = (GameObject)Instantiate(ObjAccessOnlyScene);
						
						item_copy.name = "icon_" + StrTarget;
						item_copy.transform.position = tf_pos_v3;
						break;
					case ManagerMap.En_type_scene_state_map.access_tasks:
						item_copy = (GameObject)Instantiate(ObjAccessAndTaskOnScene);
						
						item_copy.name = "icon_" + StrTarget;
						item_copy.transform.position = tf_pos_v3;
						break;
				}
				if(item_copy != null)
				{
					show_exit_scene_title_class PShowTitle = item_copy.GetComponent<show_exit_scene_title_class>();
					
					PShowTitle.showLayer = "Default";
					PShowTitle.SetXmlTagOfTitle(StrTarget);
				}
			}
		}
		// Only the templates are hidden here. The copies made above keep their own active state.
		ObjAccessAndTaskOnScene.SetActive(false);
		ObjAccessOnlyScene.SetActive(false);
		
		EndOpenMap();
	}
	
	// Update is called once per frame
	void Update () 
	{
		float AxisMouseX = 0f;
		float AxisMouseY = 0f;
		
		float AxisKeyX;
		float AxisKeyY;
		float TempStorAxis;
		
		// Drag mode lasts from a left-button press until its release.
		if(Input.GetMouseButtonDown(0))
		{
			b_mouse_btn_drag = true;
		}
		else if(Input.GetMouseButtonUp(0))
		{
			b_mouse_btn_drag = false;
		}
		
		Vector3 translate_v3 = transform.position;
		
		// Keyboard axes move the camera at 7 units per second, so a full Horizontal axis over a
		// 0.02 s frame moves it 0.14 units. Each axis is clamped to the scroll range separately.
		AxisKeyX = Input.GetAxis("Horizontal");
		if(AxisKeyX != 0f)
		{
			TempStorAxis = translate_v3.x + def_speed_kbd_scroll * Time.deltaTime * AxisKeyX;
			translate_v3.x = Mathf.Clamp(TempStorAxis, def_min_x_scroll_bound, def_max_x_scroll_bound);
		}
		
		AxisKeyY = Input.GetAxis("Vertical");
		if(AxisKeyY != 0f)
		{
			TempStorAxis = translate_v3.y + def_speed_kbd_scroll * Time.deltaTime * AxisKeyY;
			translate_v3.y = Mathf.Clamp(TempStorAxis, def_min_y_scroll_bound, def_max_y_scroll_bound);
		}
		
		if(b_mouse_btn_drag)
		{
			AxisMouseX = Input.GetAxis("Mouse X");
			if(AxisMouseX != 0f)
			{
				// Mouse movement is subtracted at 13 units per second, so the map follows the
				// pointer during a drag.
				TempStorAxis = translate_v3.x - def_speed_mouse_drag * Time.deltaTime * AxisMouseX;
				translate_v3.x = Mathf.Clamp(TempStorAxis, def_min_x_scroll_bound, def_max_x_scroll_bound);
			}
			
			AxisMouseY = Input.GetAxis("Mouse Y");
			if(AxisMouseY != 0f)
			{
				TempStorAxis = translate_v3.y - def_speed_mouse_drag * Time.deltaTime * AxisMouseY;
				translate_v3.y = Mathf.Clamp(TempStorAxis, def_min_y_scroll_bound, def_max_y_scroll_bound);
			}
		}
		
		transform.position = translate_v3;
	}
	
	public void EndOpenMap()
	{
		StartCoroutine(ProcessOpenMap());
	}
	
	/// <summary>
	/// Grows the spot radius from 0.05 in steps of 0.05 every 0.03 s until it reaches 0.65, about a
	/// dozen steps. It then turns the filter off, marks the map as opened and releases the
	/// map-scene lock. map_close_set_class waits on the F_map_opening flag cleared here.
	/// </summary>
	IEnumerator ProcessOpenMap()
	{
		CameraFilterPack_FX_Spot.ChangeRadius = 0.05f;
		
		while(CameraFilterPack_FX_Spot.ChangeRadius < 0.65)
		{
			CameraFilterPack_FX_Spot.ChangeRadius += 0.05f;
			yield return new WaitForSeconds(0.03f);
		}
		yield return null;
		
		GetComponent<CameraFilterPack_FX_Spot>().enabled = false;
		ManagerMap.F_map_opening = false;
		ManagerMap.F_map_opened = true;
		
		ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.map_scene);
	}
	
	public void StartCloseMap(string sc_loading)
	{
		if(test_index != 0)
			test_index++;
		
		test_index++;
		
		// F_map_closing is set and map-scene mouse events are locked before the fade-out coroutine
		// starts.
		ManagerMap.F_map_closing = true;
		ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.map_scene);
		
		StartCoroutine(ProcessCloseMap(sc_loading));
	}
	
	/// <summary>
	/// Re-enables the spot filter that ProcessOpenMap turned off, then shrinks the radius from 0.66
	/// by 0.05 every 0.03 s until it reaches zero or below, about fourteen steps.
	/// </summary>
	IEnumerator ProcessCloseMap(string sc_load)
	{
		GetComponent<CameraFilterPack_FX_Spot>().enabled = true;
		CameraFilterPack_FX_Spot.ChangeRadius = 0.66f;
		while(CameraFilterPack_FX_Spot.ChangeRadius > 0f)
		{
			yield return new WaitForSeconds(0.03f);
			CameraFilterPack_FX_Spot.ChangeRadius -= 0.05f;
		}
		
		// The persistent map camera clears to solid colour and is enabled, so it draws over the
		// screen through the scene change. map_camera.EndClosingMap later switches it back to
		// depth clearing.
		ManagerGlobaLFunc.PMapCamera.clearFlags = CameraClearFlags.SolidColor;
		ManagerGlobaLFunc.PMapCamera.enabled = true;
		
		yield return null;
		
		// The open flag and the map interface mask are cleared before the next scene is loaded.
		ManagerMap.F_map_opened = false;
		ManagerGlobaLFunc.SetMaskOpenedInterface(false, En_maskInterface.map);
		
		PMClobalFunc.ExitCurrentSceneAndLoadNext(sc_load, true, true);
	}
}
