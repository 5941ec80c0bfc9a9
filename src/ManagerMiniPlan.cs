using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Mini plans (close-up views) of a scene: plan N (from 0) is the scene's objects tagged
/// "Tag_mp" + (N + 1), drawn on the MiniPlan layer by the mini plan camera; its object named
/// "mp_frame" is the frame, a click outside which closes it.
/// Opening: fade in and the cameras' opening animation, both ending in AnalysOnOpenMiniplan, which
/// shows the plan and locks the main scene, then fade out, ending in AnalysOnCloseMiniplan.
/// Closing: fade in (AnalysOnOpenMiniplan hides the plan), then fade out and the cameras' closing
/// animation, both ending in AnalysOnCloseMiniplan.
/// </summary>
public static class ManagerMiniPlan
{
	public static Camera CamMiniPlan;
	public static GameObject mpFrameObj;
	public static bool bOpening = false;
	public static bool bClosing = false;

	static List<List<GameObject>> ListBufMpObjs = new List<List<GameObject>>();
	static int numOpenedMiniplan = -1;
	static int numOpeningMiniplan = -1;
	static bool bMiniplanShown = false;
	static int countChainEvents = 0;

	/// <summary>
	/// On each scene load: takes the mini plan camera the first time it is found (the persist
	/// scene's "MiniPlanCamera") and gathers the plans Tag_mp1, Tag_mp2, ... of the scene, hidden.
	/// </summary>
	public static void InitMiniPlansOnScenes()
	{
		if (CamMiniPlan == null)
		{
			GameObject ObjCam = GameObject.Find("MiniPlanCamera");
			if (ObjCam != null)
			{
				CamMiniPlan = ObjCam.GetComponent<Camera>();
				Object.DontDestroyOnLoad(ObjCam);
				ManagerGlobaLFunc.InitCameraAspectRatioOnStart(CamMiniPlan);
				ManagerGlobaLFunc.Instance.InitSettingMiniplanCamera(CamMiniPlan);
			}
		}

		ListBufMpObjs = new List<List<GameObject>>();
		GameObject[] ArrObjs = GameObject.FindGameObjectsWithTag("Tag_mp1");
		while (ArrObjs.Length != 0)
		{
			foreach (GameObject gObj in ArrObjs)
			{
				gObj.SetActive(false);
			}
			ListBufMpObjs.Add(new List<GameObject>(ArrObjs));
			ArrObjs = GameObject.FindGameObjectsWithTag("Tag_mp" + (ListBufMpObjs.Count + 1).ToString());
		}
	}

	public static void DeInitMiniPlansOnScenes()
	{
		HideMiniPlan();
		if (bOpening || bClosing)
		{
			ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.full);
		}
		bOpening = false;
		bClosing = false;
		countChainEvents = 0;
		numOpenedMiniplan = -1;
		ListBufMpObjs = new List<List<GameObject>>();
	}

	/// <summary>
	/// -1 while no plan is open; a plan counts as open from the moment it is shown until its closing
	/// has ended.
	/// </summary>
	public static int GetOpenedMiniplanNumber()
	{
		return numOpenedMiniplan;
	}

	public static void AddObjToListBufMpObjs(int numMiniplan, GameObject gObj)
	{
		ListBufMpObjs[numMiniplan].Add(gObj);
	}

	public static void RemoveObjFromListBufMpObjs(int numMiniplan, GameObject gObj)
	{
		ListBufMpObjs[numMiniplan].Remove(gObj);
	}

	/// <summary>
	/// Called by the scene's own trigger object.
	/// </summary>
	public static void OpenMiniPlan(int numMiniplan)
	{
		if (numOpenedMiniplan != -1 || bOpening || bClosing || !ManagerGlobaLFunc.CanOpenInterface(En_maskInterface.miniplan))
			return;

		bOpening = true;
		numOpeningMiniplan = numMiniplan;
		countChainEvents = 0;
		ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.full);
		StartFade("F_start_fade_in_miniplan");
		StartCamerasAnim("F_start_show_opening_miniplan");
	}

	/// <summary>
	/// bFast closes at once, without the fade.
	/// </summary>
	public static void CloseMiniPlan(bool bFast)
	{
		if (numOpenedMiniplan == -1 || bOpening || bClosing)
			return;

		if (bFast)
		{
			HideMiniPlan();
			numOpenedMiniplan = -1;
			return;
		}

		bClosing = true;
		countChainEvents = 0;
		ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.full);
		StartFade("F_start_fade_in_miniplan");
	}

	/// <summary>
	/// The screen is covered (glob_fade_sprite.OnFadeInEndMiniplan) or the camera has come to the
	/// plan (main_camera.OnMiniplan_opened).
	/// </summary>
	public static void AnalysOnOpenMiniplan()
	{
		if (!bOpening && !bClosing)
			return;

		countChainEvents++;
		if (countChainEvents < (bOpening ? 2 : 1))
			return;
		countChainEvents = 0;

		if (bOpening)
		{
			ShowMiniPlan(numOpeningMiniplan);
		}
		else
		{
			HideMiniPlan();
			StartCamerasAnim("F_start_show_closing_miniplan");
		}
		StartFade("F_start_fade_out_miniplan");
	}

	/// <summary>
	/// The screen is uncovered (glob_fade_sprite.OnFadeOutEndMiniplan) or the camera is back
	/// (main_camera.OnMiniplan_closed).
	/// </summary>
	public static void AnalysOnCloseMiniplan()
	{
		if (!bOpening && !bClosing)
			return;

		countChainEvents++;
		if (countChainEvents < (bClosing ? 2 : 1))
			return;
		countChainEvents = 0;

		if (bClosing)
		{
			numOpenedMiniplan = -1;
		}
		bOpening = false;
		bClosing = false;
		ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.full);
	}

	static void ShowMiniPlan(int numMiniplan)
	{
		mpFrameObj = null;
		foreach (GameObject gObj in ListBufMpObjs[numMiniplan])
		{
			if (gObj != null)
			{
				gObj.SetActive(true);
				if (gObj.name == "mp_frame")
				{
					mpFrameObj = gObj;
				}
			}
		}
		CamMiniPlan.enabled = true;
		numOpenedMiniplan = numMiniplan;
		bMiniplanShown = true;
		ManagerGlobaLFunc.SetMaskOpenedInterface(true, En_maskInterface.miniplan);
		ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.main_scene);
	}

	static void HideMiniPlan()
	{
		if (!bMiniplanShown)
			return;

		// objects taken from the plan (into the inventory) may be gone already
		foreach (GameObject gObj in ListBufMpObjs[numOpenedMiniplan])
		{
			if (gObj != null)
			{
				gObj.SetActive(false);
			}
		}
		mpFrameObj = null;
		bMiniplanShown = false;
		ManagerGlobaLFunc.SetMaskOpenedInterface(false, En_maskInterface.miniplan);
		ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.main_scene);
	}

	/// <summary>
	/// The fade sprite over the scene, as for a scene change.
	/// </summary>
	static void StartFade(string trigger)
	{
		GameObject ObjFade = ManagerGlobaLFunc.ObjFadeSp;
		ObjFade.SetActive(true);
		ObjFade.layer = LayerMask.NameToLayer("Interface");
		Vector3 V3Pos = ObjFade.transform.position;
		V3Pos.z = 0;
		ObjFade.transform.position = V3Pos;
		ObjFade.GetComponent<Animator>().SetTrigger(trigger);
	}

	static void StartCamerasAnim(string trigger)
	{
		foreach (Camera CurrentCam in ManagerGlobaLFunc.ListCamerasMovingOnExitScene)
		{
			CurrentCam.GetComponent<Animator>().SetTrigger(trigger);
		}
	}
}
