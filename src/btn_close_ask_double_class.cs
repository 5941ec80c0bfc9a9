/*
 * Close button of the ask-double menu. Start sets up its image-change and scale components with
 * the x sprites from atlas 27, joins the Key_AskDouble group, then persists and hides.
 * mOnMouseDown hides the particle object and closes the render menu.
 */
using UnityEngine; 

public class btn_close_ask_double_class : MonoBehaviour
{   
    public Sprite SpriteNorm;
    public Sprite SpriteHover;
    public Sprite SpritePressed;
    public Sprite SpriteInActive;
	public GameObject particObj; 
	  
	void Start()
	{
		StructDefineGuiBtn btn_define;		  
		button_chang_img_behav PMobj_chang_img_behav = gameObject.GetComponent<button_chang_img_behav>();
			
		btn_define.SpriteNorm = SpriteNorm;
		btn_define.SpriteHover = SpriteHover;
		btn_define.SpritePressed = SpritePressed;
		btn_define.SpriteInActive = SpriteInActive; 	
		btn_define.numAtlas = 27;
		btn_define.nameNorm  = "x";
		btn_define.nameHover = "x_h";
		btn_define.namePressed = "x_d";
		btn_define.nameInActive  = "x_i";			
		PMobj_chang_img_behav.InitMyButton(btn_define);
		
		button_scale_behav PMobj_button_scale_behav = gameObject.GetComponent<button_scale_behav>();
		PMobj_button_scale_behav.InitMyButton(0.10f, 1.07f);
		
		ManagerRenderMenuClass.AddObjToDictionaryRendMenu("Key_AskDouble", this.gameObject, null); 

		DontDestroyOnLoad(this.gameObject);
		gameObject.SetActive(false);
	}	
	 
  	void mOnMouseDown() 
	{ 
         // particObj is not added to Key_AskDouble by the shown code, so it is hidden here before
         // the menu closes.
         particObj.SetActive(false); 
         ManagerRenderMenuClass.CloseRenderMenu();
	}  	 	
}
