/*
 * The No button of the ask-double menu, set up as a text button. Start picks the yes_no sprites
 * from atlas 28 and a size-24 label whose text comes from the btn_no_ask_double tag in the
 * interfaces XML. It registers both the button and its generated title text object in the
 * Key_AskDouble group. mOnMouseDown hides the particles and calls ManagerMoneyControl.FlowMoney
 * with ask_double as the source and total as the target.
 */
using UnityEngine; 

public class btn_no_ask_double_class : MonoBehaviour
{   
    public Sprite SpriteNorm;
    public Sprite SpriteHover;
    public Sprite SpritePressed;
    public Sprite SpriteInActive;   
	public GameObject particObj;  
		  
	void Start()
	{
		StructDefineGuiBtnWithFont btn_define;		  
		buttonfont_chang_img_behav PMobj_chang_img_behav = gameObject.GetComponent<buttonfont_chang_img_behav>();	
				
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
		// All four state colours are the same RGB value (0.5, 0, 1).
		btn_define.ColorHover = new Color(0.5f, 0.0f, 1.0f);   
		btn_define.ColorInActive = new Color(0.5f, 0.0f, 1.0f);
		btn_define.ColorNormal = new Color(0.5f, 0.0f, 1.0f);  
		btn_define.ColorPressed = new Color(0.5f, 0.0f, 1.0f); 
		btn_define.fontSize = 24;
		// new FontStyle() is the enum's zero value, FontStyle.Normal.
		btn_define.fontStyle = new FontStyle();
		
		btn_define.bCopyTag = false;     
		btn_define.bMakeAsChild = true;        
		btn_define.fontTemplateType = En_typeFontTemplate.arial_font; 
		btn_define.textRotation = Quaternion.identity;  
		btn_define.posOffset = Vector3.zero;
		
		xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "btn_no_ask_double");  		
        // If reading the tag fails, Text is set to an empty string so that the struct is fully
        // assigned before InitMyButton.
        if ( xml_processing.GetLastXmlOperState() )
        {
            btn_define.Text = xml_processing.GetXmlAttrValue("name");
        }
        else
        {
            btn_define.Text = string.Empty;
        } 
		
		PMobj_chang_img_behav.InitMyButton(btn_define);
		
		// The title text object is fetched after InitMyButton, added to the Key_AskDouble group in
		// its own right and hidden alongside the button.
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
          // Unlike the Yes and close buttons, this handler does not call CloseRenderMenu.
          particObj.SetActive(false); 
		  ManagerMoneyControl.FlowMoney(En_SourceMoneyFlow.ask_double, En_SourceMoneyFlow.total, null, null);
	} 	  
}
