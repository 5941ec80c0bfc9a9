/*
 * Adds this object to the Key_AskDouble render-menu group, then persists across scenes and hides
 * it.
 */
using UnityEngine; 
 
public class question_ask_double_class : MonoBehaviour 
{ 
	void Start()
	{  		 
		ManagerRenderMenuClass.AddObjToDictionaryRendMenu("Key_AskDouble", this.gameObject, null);
		
		DontDestroyOnLoad(this.gameObject);
		gameObject.SetActive(false);
	} 
}
