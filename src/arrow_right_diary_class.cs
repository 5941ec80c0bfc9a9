/*
 * Mirrors the left arrow for the right diary arrow. It uses the dr_arrow_right sprites from atlas
 * 12 and registers through SetReferenceRightArrow. mOnMouseDown calls ManagerDiary.SlideDiary with
 * true instead of false.
 */
using UnityEngine; 

public class arrow_right_diary_class : MonoBehaviour
{   
    public Sprite SpriteNorm;
    public Sprite SpriteHover;
    public Sprite SpritePressed;
    public Sprite SpriteInActive; 
    Animator animator_comp;

	void Start() {
        StructDefineGuiBtn btn_define;		  
		button_chang_img_behav PMobj_chang_img_behav = gameObject.GetComponent<button_chang_img_behav>();
			
		btn_define.SpriteNorm = SpriteNorm;
		btn_define.SpriteHover = SpriteHover;
		btn_define.SpritePressed = SpritePressed;
		btn_define.SpriteInActive = SpriteInActive; 	
		btn_define.numAtlas = 12;
		btn_define.nameNorm  = "dr_arrow_right";
		btn_define.nameHover = "dr_arrow_right_h";
		btn_define.namePressed = "dr_arrow_right_d";
		btn_define.nameInActive  = "dr_arrow_right_i";			
		PMobj_chang_img_behav.InitMyButton(btn_define);
		
		button_scale_behav PMobj_button_scale_behav = gameObject.GetComponent<button_scale_behav>();
		PMobj_button_scale_behav.InitMyButton(0.10f, 1.07f);  
		
		ManagerDiary.SetReferenceRightArrow(this.gameObject);
        
        animator_comp = gameObject.GetComponent<Animator>();
        // The Animator is created only if missing; it gets the BgDiary1 controller from Resources,
        // and a missing asset leaves the controller null.
        if (animator_comp == null)
        {
            animator_comp = gameObject.AddComponent<Animator>();
                
            RuntimeAnimatorController aRuntimeAnimatorController = Resources.Load("Animations/Persist/Diary/BgDiary1", typeof(RuntimeAnimatorController)) as RuntimeAnimatorController;
            animator_comp.runtimeAnimatorController = aRuntimeAnimatorController;
        }
        
        // The object must be active for Start to run, so it is hidden only after every
        // registration is done; later activations do not repeat them.
        DontDestroyOnLoad(this.gameObject);  
		gameObject.SetActive(false);
	}


	void OnEndOfAlphaToOne() 
	{
	} 
	

	void OnEndOfAlphaToZero() 
	{
	}  
		
	void mOnMouseDown()
	{
		Debug.Log("in mOnMouseDown " + this.gameObject.name);
		ManagerDiary.SlideDiary(true);		
	}		
}
