/*
 * Adds this object to the Key_AskDouble render-menu group, then keeps it across scene loads and
 * hides it.
 */
using UnityEngine; 
 
public class Title_ask_double_class : MonoBehaviour 
{
	void Start()
	{  
		ManagerRenderMenuClass.AddObjToDictionaryRendMenu("Key_AskDouble", this.gameObject, null);
		
		DontDestroyOnLoad(this.gameObject);
		gameObject.SetActive(false);
	}
}
