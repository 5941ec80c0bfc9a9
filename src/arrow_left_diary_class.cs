/*
 * Sets up the left diary arrow as a button. Start configures its image-change and scale components
 * with the dr_arrow_left sprites from atlas 11, registers it with ManagerDiary, and makes sure an
 * Animator exists. It then persists across scenes and hides. mOnMouseDown calls
 * ManagerDiary.SlideDiary with false, where the right arrow passes true.
 */
using UnityEngine; 

public class arrow_left_diary_class : MonoBehaviour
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
		btn_define.numAtlas = 11;
		btn_define.nameNorm  = "dr_arrow_left";
		btn_define.nameHover = "dr_arrow_left_h";
		btn_define.namePressed = "dr_arrow_left_d";
		btn_define.nameInActive  = "dr_arrow_left_i";			
		PMobj_chang_img_behav.InitMyButton(btn_define);
		
		button_scale_behav PMobj_button_scale_behav = gameObject.GetComponent<button_scale_behav>();
		PMobj_button_scale_behav.InitMyButton(0.10f, 1.07f);  
		
		ManagerDiary.SetReferenceLeftArrow(this.gameObject);
        
        animator_comp = gameObject.GetComponent<Animator>();
        // An Animator is added and given the BgDiary1 controller only when none exists; an
        // Animator already on the object keeps its own controller, and a missing resource leaves
        // the controller null.
        if (animator_comp == null)
        {
            animator_comp = gameObject.AddComponent<Animator>();
                
            RuntimeAnimatorController aRuntimeAnimatorController = Resources.Load("Animations/Persist/Diary/BgDiary1", typeof(RuntimeAnimatorController)) as RuntimeAnimatorController;
            animator_comp.runtimeAnimatorController = aRuntimeAnimatorController;
        }
        
        // Start runs once, on the first activation, so the registration above is not repeated when
        // the arrow is later shown again with SetActive(true).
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
		ManagerDiary.SlideDiary(false);		
	}
}
