/*
 * Sets up the tutorial's Cancel button. A StructDefineGuiBtnWithFont is filled with the inspector
 * sprites, fixed font settings (atlas 8, size 28, bold) and a label read from the "name" attribute
 * of an interface XML tag. The struct is handed to buttonfont_chang_img_behav, and
 * button_scale_behav gets 0.1 and 1.07. The button and its title text object are kept across scene
 * loads. Its mouse-down callback asks ManagerDialog to close the tutorial with "Cancel".
 */
using UnityEngine;

public class btn_cancel_tutor_class : MonoBehaviour
{
	public Sprite SpriteNorm;
    public Sprite SpriteHover;
    public Sprite SpritePressed;
    public Sprite SpriteInActive;
	
	void Start () 
	{
		// The struct local is not created with new, so C# requires every field to be assigned
		// before it is passed below.
		StructDefineGuiBtnWithFont btnInfoT;
		
		btnInfoT.SpriteNorm = this.SpriteNorm;
        btnInfoT.SpriteHover = this.SpriteHover;
        btnInfoT.SpritePressed = this.SpritePressed;
        btnInfoT.SpriteInActive = this.SpriteInActive;
       
       	buttonfont_chang_img_behav script_cont = this.gameObject.GetComponent(typeof(buttonfont_chang_img_behav)) as buttonfont_chang_img_behav;
		
		btnInfoT.numAtlas = 8;
		btnInfoT.nameNorm = string.Empty;
        btnInfoT.nameHover = string.Empty;
        btnInfoT.namePressed = string.Empty;
        btnInfoT.nameInActive = string.Empty;
        btnInfoT.characterSize = 0.1f;
        btnInfoT.ColorHover = Color.white;
        btnInfoT.ColorInActive = Color.white;
        btnInfoT.ColorNormal = Color.white;
        btnInfoT.ColorPressed = Color.white;
        btnInfoT.fontSize = 28;
        btnInfoT.fontStyle = FontStyle.Bold;
		btnInfoT.bCopyTag = false;
		btnInfoT.bMakeAsChild = true;
		btnInfoT.fontTemplateType = En_typeFontTemplate.georgia_font;
        btnInfoT.textRotation = Quaternion.Euler(0, 0, 0);
		btnInfoT.posOffset = Vector3.zero;
		
		// If the read fails, the label is set to empty so no field is left unassigned.
		xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "btn_cancel_profile_submenu_mm");
		if (xml_processing.GetLastXmlOperState())
		{
			btnInfoT.Text = xml_processing.GetXmlAttrValue("name");
		}
		else
		{
			btnInfoT.Text = string.Empty;
		}
		
		script_cont.InitMyButton(btnInfoT);
		
		button_scale_behav button_script = this.gameObject.GetComponent(typeof(button_scale_behav)) as button_scale_behav;
		button_script.InitMyButton(0.1f, 1.07f);
		
		// The title object can be null, and then only the button itself is kept across scenes.
		GameObject title_obj = script_cont.GetTitleTextObj();
        if (title_obj != null)
        {
            DontDestroyOnLoad(title_obj);
        }
		
		DontDestroyOnLoad(gameObject);
	}
	
	/// <summary>
	/// "Cancel" is the identifier this button passes to ManagerDialog.CloseTutorial.
	/// </summary>
	private void mOnMouseDown()
	{
		ManagerDialog.CloseTutorial("Cancel");
	}
}
