/*
 * Fades out and destroys the rejection text lines and background held in ManagerDialog, and raises
 * a flag for a single frame while the rejection opens. StartCloseReject records the start time and
 * runs the fade only when there are lines to fade.
 */
using UnityEngine;
using System.Collections;

public class bg_reject_class : MonoBehaviour
{
	private float def_close_time = 0.2f;
	private float StartTime;
	
	public void StartCloseReject()
	{
		StartTime = Time.time;
		
		if (ManagerDialog.ListTextRejectStrings.Count > 0)
		{
			StartCoroutine(CloseRejectProcess());
		}
	}
	
	public void DelayOneFrameForOpen()
	{
		StartCoroutine(DelayOneFrameForOpenProcess());
	}
	
	IEnumerator DelayOneFrameForOpenProcess()
	{
		// F_opening_reject stays true only until the coroutine resumes on the next frame.
		ManagerDialog.F_opening_reject = true;
		yield return null;
		ManagerDialog.F_opening_reject = false;
	}
	
	IEnumerator CloseRejectProcess()
	{
		Color colorT;
		
		// The first line's colour is applied to every line, so all lines end up with its RGB.
		colorT = ManagerDialog.ListTextRejectStrings[0].GetComponent<TextMesh>().color;
		
		while (true)
		{
			// koef falls linearly from 1 to 0 over def_close_time; 0.1 s in, it is 0.5.
			float koef = 1 - (Time.time - StartTime) / def_close_time;
		
			if (koef > 0)
			{
				colorT.a = koef;
				
				foreach (GameObject obj in ManagerDialog.ListTextRejectStrings)
				{
					obj.GetComponent<TextMesh>().color = colorT;
				}
				
		        yield return null;
			}
			else
			{
				if (ManagerDialog.PRejectBgObj != null)
				{
					Destroy(ManagerDialog.PRejectBgObj);
				}
				
				while (ManagerDialog.ListTextRejectStrings.Count > 0)
				{
					GameObject obj = ManagerDialog.ListTextRejectStrings[0];
					ManagerDialog.ListTextRejectStrings.RemoveAt(0);
		            obj.transform.parent = null;
		            Destroy(obj);
				}
				
				break;
			}
	    }
	}
	
	private void InvokeCloseReject()
	{
		ManagerDialog.CloseRejection();
	}
}
