/*
 * Handles the dialog frame's phrase timing and its closing. OnEndOpen marks the dialog opened and
 * schedules the next phrase after DEF_IdleTime_Change_DlgPhraze seconds. StartCloseDialog fades
 * the frame, the person picture and every text line over def_time_close_dialog. It then clears the
 * dialog interface mask, destroys those objects and resets the three state flags in ManagerDialog.
 */
using UnityEngine;
using System.Collections;

public class dialog_frame_class : MonoBehaviour
{
	private float def_time_close_dialog = 0.3f;
	private float StartTime;
	
	private void OnEndOpen()
	{
		ManagerDialog.F_opening = false;
		ManagerDialog.F_opened = true;
		
		Invoke("InvokeChangePhrazeDlg", ManagerDialog.DEF_IdleTime_Change_DlgPhraze);
	}
	
	public void StartCloseDialog()
	{
		StartTime = Time.time;
		
		StartCoroutine(CloseDialogProcess());
	}
	
	IEnumerator CloseDialogProcess()
	{
		// With no text lines, colorT stays white and is only applied to an empty list.
		Color colorT = Color.white;
		Color color = GetComponent<SpriteRenderer>().color;
		
		if (ManagerDialog.ListTextDlgStrings.Count > 0)
		{
			colorT = ManagerDialog.ListTextDlgStrings[0].GetComponent<TextMesh>().color;
		}
		
		while (true)
		{
			float koef = (Time.time - StartTime) / def_time_close_dialog;
			
			// 0.15 s in, koef is 0.5, so the frame, picture and text all sit at alpha 0.5.
			if (koef < 1)
			{
				color.a = 1 - koef;
				colorT.a = color.a;
				
				GetComponent<SpriteRenderer>().color = color;
				// The picture takes the frame's whole colour, RGB included, not just its alpha.
				ManagerDialog.PDialogPictPersonObj.GetComponent<SpriteRenderer>().color = color;
				
				foreach(GameObject obj in ManagerDialog.ListTextDlgStrings)
				{
					obj.GetComponent<TextMesh>().color = colorT;
				}
				
		        yield return null;
			}
			else
			{
				ManagerGlobaLFunc.SetMaskOpenedInterface(false, En_maskInterface.dialog);
				
				if (ManagerDialog.PDialogPictPersonObj != null)
				{
					ManagerDialog.PDialogPictPersonObj.transform.parent = null;
					Destroy(ManagerDialog.PDialogPictPersonObj);
				}
				
				if (ManagerDialog.PDialogGlowFrameObj != null)
				{
					ManagerDialog.PDialogGlowFrameObj.transform.parent = null;
					Destroy(ManagerDialog.PDialogGlowFrameObj);
				}
				
				if (ManagerDialog.PDialogFrameObj != null)
				{
					Destroy(ManagerDialog.PDialogFrameObj);
				}
				
				while (ManagerDialog.ListTextDlgStrings.Count > 0)
				{
					GameObject obj = ManagerDialog.ListTextDlgStrings[0];
					ManagerDialog.ListTextDlgStrings.RemoveAt(0);
					obj.transform.parent = null;
					Destroy(obj);
				}
				
				// The flags are reset only after the objects are destroyed.
				ManagerDialog.F_opening = false;
				ManagerDialog.F_opened = false;
				ManagerDialog.F_closing = false;
				
				break;
			}
	    }
	}
	
	/// <summary>
	/// Fires from the Invoke in OnEndOpen and reopens the dialog with
	/// ManagerDialog.NextDlgTagToOpen.
	/// </summary>
	private void InvokeChangePhrazeDlg()
	{
		ManagerDialog.OpenDialog(ManagerDialog.NextDlgTagToOpen);
	}
}
