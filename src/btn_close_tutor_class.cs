/*
 * Sets up the tutorial close button from four atlas-14 sprite names and the inspector sprites via
 * button_chang_img_behav, adds the 0.1 / 1.07 scale effect, keeps it across scenes, and on
 * mouse-down closes the tutorial with "Close".
 */
using UnityEngine;

public class btn_close_tutor_class : MonoBehaviour
{
	public Sprite SpriteNorm;
    public Sprite SpriteHover;
    public Sprite SpritePressed;
    public Sprite SpriteInActive;
	
	void Start () 
	{
		// Every field of this struct local must be assigned before the InitMyButton call, since it
		// is not created with new.
		StructDefineGuiBtn btnInfoT;
		
		button_chang_img_behav script_cont = this.gameObject.GetComponent(typeof(button_chang_img_behav)) as button_chang_img_behav;
		
		btnInfoT.numAtlas = 14;
		btnInfoT.nameNorm = "map_close";
		btnInfoT.nameHover = "map_close_h";
		btnInfoT.namePressed = "map_close_d";
		btnInfoT.nameInActive = "map_close_i";
		
		
		btnInfoT.SpriteNorm = this.SpriteNorm;
        btnInfoT.SpriteHover = this.SpriteHover;
        btnInfoT.SpritePressed = this.SpritePressed;
        btnInfoT.SpriteInActive = this.SpriteInActive;
	
		script_cont.InitMyButton(btnInfoT);
		
		button_scale_behav button_script = this.gameObject.GetComponent(typeof(button_scale_behav)) as button_scale_behav;
		button_script.InitMyButton(0.1f, 1.07f);
		
		DontDestroyOnLoad(gameObject);
	}
	
	private void mOnMouseDown()
	{
		ManagerDialog.CloseTutorial("Close");
	}
}
