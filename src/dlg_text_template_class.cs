/*
 * Registers this text template with ManagerDialog, keeps it across scenes, then hides it.
 */
using UnityEngine;

public class dlg_text_template_class : MonoBehaviour
{
	void Start()
    {
		ManagerDialog.SetReferenceTextDialog(gameObject);
		
		DontDestroyOnLoad(gameObject);
		gameObject.SetActive(false);
	}
}
