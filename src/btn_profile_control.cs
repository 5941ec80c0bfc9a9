/*
 * Sets up the main menu's profile button and opens the profile submenu when it is clicked. Start
 * fills the button description with the caption from the 'btn_profile_mscr_mm' XML tag and an
 * offset of -0.1, 0.02, then initialises buttonfont_chang_img_behav and button_scale_behav. The
 * click handler plays the click sound and asks MainMenuGlobClass to prepare the profile submenu.
 * Its appear handler switches the difficulty button on and starts its appear animation, and its
 * end-of-disappear handler hides this button.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class btn_profile_control : MonoBehaviour
{
	public  Sprite SpriteNorm;
	public  Sprite SpriteHover;
	public  Sprite SpritePressed;
	public  Sprite SpriteInActive;

    private Animator animator_text;
    private GameObject           TextObj;

    //! При копке Play
    void Start ()
    {
        StructDefineGuiBtnWithFont Pstr_temp;
        buttonfont_chang_img_behav PButtonFontChangImgBehav = gameObject.GetComponent<buttonfont_chang_img_behav>();// это объект на котором скрипт

        Pstr_temp.SpriteNorm     = SpriteNorm;
        Pstr_temp.SpriteHover    = SpriteHover;
        Pstr_temp.SpritePressed  = SpritePressed;
        Pstr_temp.SpriteInActive = SpriteInActive;
        Pstr_temp.numAtlas       = (int)( En_packAtlases.menu_atlas );
        Pstr_temp.nameNorm       = "mm_empty_btn";
        Pstr_temp.nameHover      = "mm_empty_btn_h";
        Pstr_temp.namePressed    = "mm_empty_btn_d";
        Pstr_temp.nameInActive   = "mm_empty_btn_i";
        Pstr_temp.characterSize  = 0.12f;
        Pstr_temp.ColorHover     = Color.white;
        Pstr_temp.ColorInActive  = Color.white;
        Pstr_temp.ColorNormal    = Color.white;
        Pstr_temp.ColorPressed   = Color.white;
        Pstr_temp.fontSize = 26;
        Pstr_temp.fontStyle = FontStyle.BoldAndItalic;
        Pstr_temp.bCopyTag = false;
        Pstr_temp.bMakeAsChild = true;
        Pstr_temp.fontTemplateType = En_typeFontTemplate.arial_font;
        Pstr_temp.textRotation = Quaternion.identity;
        // The only menu button here whose caption is also moved sideways: 0.1 left and 0.02 up.
        Pstr_temp.posOffset    = new Vector3(-0.1f, 0.02f, 0.0f);

        // On a failed read of this tag the caption becomes an empty string.
        xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "btn_profile_mscr_mm");
        if (xml_processing.GetLastXmlOperState())
            Pstr_temp.Text = xml_processing.GetXmlAttrValue("name");
        else
            Pstr_temp.Text = string.Empty;

        PButtonFontChangImgBehav.InitMyButton(Pstr_temp);
        button_scale_behav Pbutton_scale_behav_here = gameObject.GetComponent<button_scale_behav>();
        Pbutton_scale_behav_here.InitMyButton(0.1f, 1.04f);
    }
	
    //! Курсор вошел в область кнопки
    private void mOnMouseEnter()
    {
        Debug.Log("in mOnMouseEnter " + gameObject.name);
    }

    //! Курсор ушел с области кнопки
    private void mOnMouseExit()
    {
        Debug.Log("in mOnMouseExit " + gameObject.name);
    }

    //! При нажатии кнопкой мыши на кнопку
    private void mOnMouseDown()
    {
        Debug.Log("in mOnMouseDown " + gameObject.name);
        ManagerSound.PlaySound(("click_button"), ManagerSound.En_stream.FX);
        // Requests the profile submenu on every click, with no check of CurOpenSubMenu first.
        MainMenuGlobClass.PrepareForOpenSubMenu(MainMenuGlobClass.En_typeSubMenu.profile);
    }

    /// <summary>
    /// Switches the difficulty button and its caption object back on before its animator gets the
    /// appear trigger, so the profile button's appearance leads into the difficulty button's.
    /// </summary>
    private void OnHalfEndAppear()
    {
        MainMenuGlobClass.PBtnDifficultObj.SetActive(true);
        buttonfont_chang_img_behav PButtonFontChangImgBehav = MainMenuGlobClass.PBtnDifficultObj.GetComponent<buttonfont_chang_img_behav>();

        if (PButtonFontChangImgBehav != null)
        {
            GameObject PTmpTitleObj = PButtonFontChangImgBehav.GetTitleTextObj();
            PTmpTitleObj.SetActive(true);
        }

        MainMenuGlobClass.PAnimatorBtnDifficultObj.enabled = true;
        MainMenuGlobClass.PAnimatorBtnDifficultObj.SetTrigger("F_start_appear");
    }
    private void OnEndAppear()
    {
        StartCoroutine(DelayedEndAppear());
    }
    /// <summary>
    /// Each yield return null resumes on the next frame, so this ends two frames after OnEndAppear
    /// starts it, with no other work.
    /// </summary>
    IEnumerator DelayedEndAppear()
    {
        yield return null;
        yield return null;
    }

    /// <summary>
    /// Has an empty body; the profile button's own disappear is started by
    /// btn_difficult_control.OnHalfEndDisappear.
    /// </summary>
    private void OnHalfEndDisappear()
    {
    }
    private void OnEndDisappear()
    {
        // Hides the profile button; btn_moreless_control.mOnMouseDown switches
        // MainMenuGlobClass.PBtnProfileObj back on.
        gameObject.SetActive(false);
    }
}
