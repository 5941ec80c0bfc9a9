/*
 * Joins the Key_AskDouble render-menu group and hands itself to ManagerMoneyControl as the
 * ask-double money field object, then persists across scenes and hides.
 */
using UnityEngine; 

public class Win_ask_double_class : MonoBehaviour 
{
	void Start()
	{   
		ManagerRenderMenuClass.AddObjToDictionaryRendMenu("Key_AskDouble", this.gameObject, null);
		ManagerMoneyControl.SetReferenceMoneyFieldAskDoubleObj(this.gameObject); 
		
		DontDestroyOnLoad(this.gameObject);
		gameObject.SetActive(false);
	}
}
