using UnityEngine; 

/// <summary>
/// The Yes button of the ask-double menu, built like the No button but with size-20 text from the
/// btn_yes_ask_double tag. Start caches the ManagerGlobaLFunc singleton and registers the button
/// and its title text object in the Key_AskDouble group. It then persists across scenes and hides.
/// mOnMouseDown hides the particles, closes the render menu and calls ExitCurrentSceneAndLoadNext
/// with "double".
/// </summary>
public class btn_yes_ask_double_class : MonoBehaviour
{   
    public Sprite SpriteNorm;
    public Sprite SpriteHover;
    public Sprite SpritePressed;
    public Sprite SpriteInActive;   
	public GameObject particObj;
	
	/// <summary>
	/// Cached from ManagerGlobaLFunc.Instance in Start for the scene switch in mOnMouseDown.
	/// </summary>
	ManagerGlobaLFunc PMClobalFunc;	
		  
	void Start()
	{	
		StructDefineGuiBtnWithFont btn_define;		  
		buttonfont_chang_img_behav PMobj_chang_img_behav = gameObject.GetComponent<buttonfont_chang_img_behav>();
			
		PMClobalFunc = ManagerGlobaLFunc.Instance;
		
		ManagerRenderMenuClass.AddObjToDictionaryRendMenu("Key_AskDouble", this.gameObject, null);
		
		btn_define.SpriteNorm = SpriteNorm;
		btn_define.SpriteHover = SpriteHover;
		btn_define.SpritePressed = SpritePressed;
		btn_define.SpriteInActive = SpriteInActive; 	
		btn_define.numAtlas = 28;
		btn_define.nameNorm  = "yes_no";
		btn_define.nameHover = "yes_no_h";
		btn_define.namePressed = "yes_no_d";
		btn_define.nameInActive  = "yes_no_i";  
		
		btn_define.characterSize = 0.18f;
		btn_define.ColorHover = new Color(0.5f, 0.0f, 1.0f);   
		btn_define.ColorInActive = new Color(0.5f, 0.0f, 1.0f);
		btn_define.ColorNormal = new Color(0.5f, 0.0f, 1.0f);  
		btn_define.ColorPressed = new Color(0.5f, 0.0f, 1.0f); 
		btn_define.fontSize = 20;
		btn_define.fontStyle = new FontStyle();
		
		btn_define.bCopyTag = false;     
		btn_define.bMakeAsChild = true;        
		btn_define.fontTemplateType = En_typeFontTemplate.arial_font; 
		btn_define.textRotation = Quaternion.identity;  
		btn_define.posOffset = Vector3.zero;
		
		xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "btn_yes_ask_double");  		
        // A failed read leaves an empty label rather than an unassigned field.
        if ( xml_processing.GetLastXmlOperState() )
        {
            btn_define.Text = xml_processing.GetXmlAttrValue("name");
        }
        else
        {
            btn_define.Text = string.Empty;
        } 
		
		PMobj_chang_img_behav.InitMyButton(btn_define);
		
		// The generated title text object joins the Key_AskDouble group and starts hidden like the
		// button.
		GameObject font_obj = PMobj_chang_img_behav.GetTitleTextObj();
		ManagerRenderMenuClass.AddObjToDictionaryRendMenu("Key_AskDouble", font_obj, null); 
		font_obj.SetActive(false);		    
		
		button_scale_behav PMobj_button_scale_behav = gameObject.GetComponent<button_scale_behav>();
		PMobj_button_scale_behav.InitMyButton(0.10f, 1.07f);
		
		DontDestroyOnLoad(this.gameObject);
		gameObject.SetActive(false);
	}	
	 
	 void mOnMouseDown() 
	{  
          particObj.SetActive(false); 
		  // The menu is closed before the call that leaves the current scene.
		  ManagerRenderMenuClass.CloseRenderMenu(); 
          PMClobalFunc.ExitCurrentSceneAndLoadNext("double", false, true);
	}  		
}
