/*
 * Sets up the button that plays one doubling round. Start fills a button description with sprites,
 * atlas frame names, black text and a localized caption, then initializes the font and scale
 * behaviours on the same object. mOnMouseDown draws a card through ManagerMoneyControl, keeps the
 * returned outcome and locks the mouse. After 0.8 s it shows the win or lose title and starts the
 * drawn card's animation.
 */
using UnityEngine;



public class btn_black_double_class : MonoBehaviour 
{
	public Sprite SpriteNorm ;
	public Sprite SpriteHover ;
	public Sprite SpritePressed ;
	public Sprite SpriteInActive ;
	public GameObject PCardBackObj;
	bool b_lose_win;
//--------------------------------------------------	
	void Start()
	{

		// Every field of this struct local is assigned below, which C# requires before it is
		// passed; the else branch for Text keeps that true when the XML tag is missing.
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
		strBtnWithFont.ColorHover = new Color(0.0f, 0.0f, 0.0f, 1.0f);
		strBtnWithFont.ColorInActive = new Color(0.0f, 0.0f, 0.0f, 1.0f);
		strBtnWithFont.ColorNormal = new Color(0.0f, 0.0f, 0.0f, 1.0f);
		strBtnWithFont.ColorPressed = new Color(0.0f, 0.0f, 0.0f, 1.0f);

		strBtnWithFont.fontSize = 20;
		strBtnWithFont.fontStyle = FontStyle.Normal;

		strBtnWithFont.bCopyTag = false;
		strBtnWithFont.bMakeAsChild = true;
		strBtnWithFont.fontTemplateType = En_typeFontTemplate.arial_font;
		strBtnWithFont.textRotation = Quaternion.identity;
		strBtnWithFont.posOffset = Vector3.zero;

		xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces,  "btn_black_double");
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
			Debug.Log("in double black btn pressed");
			// A true result is treated as a win in showResultDoubleGame.
			b_lose_win = ManagerMoneyControl.GenerateCardInDeckDouble(PCardBackObj, 0);
		ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.full);
			// Invoke finds the method by its name string, so renaming showResultDoubleGame breaks
			// this call without a compile error.
			Invoke("showResultDoubleGame", 0.8f);
	}

private void showResultDoubleGame()
	{
			// Clears the pending-result flag that bg_double_class.Start checks to replay a result
			// on entry.
			ManagerGlobaLFunc.PStructSave_double.b_show_double_result = false;
		if(b_lose_win ==true)
		{
			ManagerDialog.ShowEndOfMinigameWithEffect(null, "you_win_double", new Vector3(-3f,2.5f, 31f), 0.05f, 1.4f, true);
		} //you_win_double
		else
		{
				ManagerDialog.ShowEndOfMinigameWithEffect(null, "you_lose_double", new Vector3(-3f,2.5f, 31f), 0.05f, 1.4f, false);
		} //you_lose_double

		// Triggers F_start_shift_card on the card object that ManagerMoneyControl recorded as
		// generated last.
		ManagerMoneyControl.lastGeneratedCardObj.GetComponent<Animator>().SetTrigger("F_start_shift_card");
	}
}
