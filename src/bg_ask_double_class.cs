/*
 * Acts as the ask-double menu background. It joins the Key_AskDouble group, persists and hides.
 * OnEndOpenRenderMenu then places particObj at the background and shows it.
 */
using UnityEngine; 

public class bg_ask_double_class : MonoBehaviour 
{   
	public GameObject particObj;  
	  
	void Start()
	{  
		ManagerRenderMenuClass.AddObjToDictionaryRendMenu("Key_AskDouble", this.gameObject, null);
		
		DontDestroyOnLoad(this.gameObject);
		gameObject.SetActive(false);
	}	
	  
 	void OnEndOpenRenderMenu() 
	{
        // Keeps the background's x and y but forces z to -0.2 for the particle object.
        Vector3 pos_tmp = gameObject.transform.position;
        pos_tmp.z = -0.2f;
        particObj.transform.position = pos_tmp;
		particObj.SetActive(true);
    }  	   
}
