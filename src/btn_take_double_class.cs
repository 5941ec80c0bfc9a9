/*
 * Sets up the button that takes the doubled money. Start builds the same button description as the
 * black-card button, but with white text and its own caption tag, then initializes the font and
 * scale behaviours on this object. mOnMouseDown moves the money from the doubling pot to the
 * total.
 */
using UnityEngine;



public class btn_take_double_class : MonoBehaviour 
{
	public Sprite SpriteNorm ;
	public Sprite SpriteHover ;
	public Sprite SpritePressed ;
	public Sprite SpriteInActive ;
//--------------------------------------------------	
	void Start()
	{
		// All fields are assigned before InitMyButton, as a struct local requires; the fallback
		// Text keeps this true when the XML read fails.
		StructDefineGuiBtnWithFont strBtnWithFont;

		//master game&gui
		buttonfont_chang_img_behav pBtnFontImg = gameObject.GetComponent<buttonfont_chang_img_behav>();

		strBtnWithFont.SpriteNorm = SpriteNorm;
		strBtnWithFont.SpriteHover = SpriteHover;
		strBtnWithFont.SpritePressed = SpritePressed;
		strBtnWithFont.SpriteInActive = SpriteInActive;
		// Определяем текстуру для кнопки
		strBtnWithFont.numAtlas = 29;
		strBtnWithFont.nameNorm = "take_double"; 
		strBtnWithFont.nameHover = "take_double_h";
		strBtnWithFont.namePressed = "take_double_d";
		strBtnWithFont.nameInActive = "take_double_i";

		strBtnWithFont.characterSize = 0.18f;
		strBtnWithFont.ColorHover = new Color(1.0f, 1.0f, 1.0f, 1.0f);
		strBtnWithFont.ColorInActive = new Color(1.0f, 1.0f, 1.0f, 1.0f);
		strBtnWithFont.ColorNormal = new Color(1.0f, 1.0f, 1.0f, 1.0f);
		strBtnWithFont.ColorPressed = new Color(1.0f, 1.0f, 1.0f, 1.0f);

		strBtnWithFont.fontSize = 20;
		strBtnWithFont.fontStyle = FontStyle.Normal;

		strBtnWithFont.bCopyTag = false;
		strBtnWithFont.bMakeAsChild = true;
		strBtnWithFont.fontTemplateType = En_typeFontTemplate.arial_font;
		strBtnWithFont.textRotation = Quaternion.identity;
		strBtnWithFont.posOffset = Vector3.zero;

		xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces,  "btn_take_double");
		if(xml_processing.GetLastXmlOperState()==true)
		{
			strBtnWithFont.Text= xml_processing.GetXmlAttrValue("name");
		}
		else
		{
			strBtnWithFont.Text = string.Empty;
		} 

		
		//==========================================================
		pBtnFontImg.InitMyButton (strBtnWithFont);
		//==========================================================
		//==========================================================

		button_scale_behav pButScale = gameObject.GetComponent<button_scale_behav>();
		pButScale.InitMyButton(0.1f,1.07f);
	}//Start

	//=================================================
void mOnMouseDown()
	{
		// A single call moves the in_double amount into total; this button does no locking or
		// scene change of its own.
		ManagerMoneyControl.FlowMoney(En_SourceMoneyFlow.in_double, En_SourceMoneyFlow.total);

	}
}
