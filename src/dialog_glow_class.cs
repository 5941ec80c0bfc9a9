/*
 * Glow callbacks: the centre one opens the next dialog tag, and the end one marks the dialog
 * opened and schedules the next phrase change.
 */
using UnityEngine;

public class dialog_glow_class : MonoBehaviour
{
	void Start () 
	{
	
	}
	
	private void OnCenterGlow()
	{
		ManagerDialog.OpenDialog(ManagerDialog.NextDlgTagToOpen);
	}
	
	private void OnEndGlow()
	{
		ManagerDialog.F_opening = false;
		ManagerDialog.F_opened = true;
		
		Invoke("InvokeChangePhrazeDlg", ManagerDialog.DEF_IdleTime_Change_DlgPhraze);
	}
	
	private void InvokeChangePhrazeDlg()
	{
		ManagerDialog.OpenDialog(ManagerDialog.NextDlgTagToOpen);
	}
}
