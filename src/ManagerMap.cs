/*
 * Coordinates opening and closing the map through static flags that the map cameras and buttons
 * read. OpenMap enables the persistent map camera and gives map_camera the current scene as the
 * return target. CloseMap asks the map scene's camera to fade out and load the scene stored at
 * opening.
 */
using UnityEngine;
using System.Collections.Generic;

public static class ManagerMap
{
	public enum En_type_scene_state_map
	{
		no_access = 0,
		access_only,
		access_tasks
	}
	
	
	/// <summary>
	/// F_map_opening stays true until mapscene_camera ends its fade-in, and then F_map_opened takes
	/// over. F_map_closing runs from StartCloseMap until map_camera's fade-back ends.
	/// </summary>
	public static bool F_map_opened = false;
	public static bool F_map_opening = false;
	public static bool F_map_closing = false;
	
	public static List<GameObject> ListMapObjsOpened;
	
	public static GameObject ObjSrcShot;
	public static GameObject ObjOverlaySrcShot;
	
	static Vector3 init_posY_overlay_scr_shot;
	static float height_overlay_scr_shot;
	
	public static readonly float DEF_time_open_scrshot = 0.3f;
	
	public static void OpenMap()
	{
		// A second call while the map is open or still opening does nothing, so the sound and
		// camera setup run once per opening.
		if(F_map_opened || F_map_opening)
			return;
		
		ManagerSound.PlaySound("open_map", ManagerSound.En_stream.FX);
		
		F_map_opening = true;
		ManagerGlobaLFunc.PMapCamera.enabled = true;
		
		ManagerGlobaLFunc.PMapCamera.gameObject.GetComponent<map_camera>().StartOpeningMap(ManagerGlobaLFunc.sceneCurName);
	}
	
	public static void CloseMap()
	{	
		Camera.main.gameObject.GetComponent<mapscene_camera>().StartCloseMap(
						ManagerGlobaLFunc.PMapCamera.gameObject.GetComponent<map_camera>().scene_return);
	}
}
