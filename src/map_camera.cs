/*
 * Acts as the persistent map camera that fades the current scene into the map scene and back.
 * StartOpeningMap stores the return scene, locks all mouse input and shrinks the spot filter, then
 * loads "map". EndClosingMap waits for the next scene load, which OnLevelWasLoaded signals. It
 * then grows the spot again, clears the closing flag, disables the camera and unlocks input.
 */
using UnityEngine;
using System.Collections;

public class map_camera : MonoBehaviour 
{
	public string scene_return;
	
	ManagerGlobaLFunc PMClobalFunc;
	
	bool b_level_loaded = false;
	
	void Awake () 
	{
		// The camera survives scene loads, so it keeps drawing across the change to and from the
		// map scene.
		DontDestroyOnLoad(gameObject);
		ManagerGlobaLFunc.InitCameraAspectRatioOnStart(GetComponent<Camera>());
		
		PMClobalFunc = ManagerGlobaLFunc.Instance;
		PMClobalFunc.InitSettingMapCamera(gameObject.GetComponent<Camera>());
		
		ManagerGlobaLFunc.PMapCamera.backgroundColor = new Color(0f, 0f, 0f);
	}
	
	private void OnLevelWasLoaded()
	{
		b_level_loaded = true;
	}
	
	public void StartOpeningMap(string scene_ret)
	{
		scene_return = scene_ret;
		
		ManagerMap.F_map_opening = true;
		// Depth-only clearing keeps the current scene visible beneath this camera while the spot
		// shrinks.
		ManagerGlobaLFunc.PMapCamera.clearFlags = CameraClearFlags.Depth;
		
		ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.full);
		
		StartCoroutine(ProcessOpenMap());
	}
	
	IEnumerator ProcessOpenMap()
	{
		CameraFilterPack_FX_Spot.ChangeRadius = 0.66f;
		while(CameraFilterPack_FX_Spot.ChangeRadius > 0f)
		{
			yield return new WaitForSeconds(0.03f);
			CameraFilterPack_FX_Spot.ChangeRadius -= 0.05f;
		}
		
		yield return null;
		// Switching to solid colour, which Awake sets to black, hides the old scene for the frames
		// before the map loads.
		ManagerGlobaLFunc.PMapCamera.clearFlags = CameraClearFlags.SolidColor;
		
		yield return null;
		PMClobalFunc.ExitCurrentSceneAndLoadNext("map", true, true);
	}
	
	public void EndClosingMap()
	{
		// The flag is reset first, so only a load that happens after this call releases the wait
		// in ProcessCloseMap.
		b_level_loaded = false;
		StartCoroutine(ProcessCloseMap());
	}
	
	IEnumerator ProcessCloseMap()
	{
		while(!b_level_loaded)
			yield return null;
		
		ManagerGlobaLFunc.PMapCamera.clearFlags = CameraClearFlags.Depth;
		
		CameraFilterPack_FX_Spot.ChangeRadius = 0.05f;
		
		while(CameraFilterPack_FX_Spot.ChangeRadius < 0.65)
		{
			CameraFilterPack_FX_Spot.ChangeRadius += 0.05f;
			yield return new WaitForSeconds(0.03f);
		}
		
		yield return null;
		
		ManagerMap.F_map_closing = false;
		ManagerGlobaLFunc.PMapCamera.enabled = false;
		ManagerGlobaLFunc.SetMaskOpenedInterface(false, En_maskInterface.map);
		
		ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.full);
	}
}
