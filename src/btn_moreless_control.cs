/*
 * Drives the toggle button that brings in or sends away the extra main-menu buttons. b_less_active
 * records which caption is shown: ChangeTexture(true) shows the 'more' caption and clears the
 * flag, and ChangeTexture(false) shows 'less' and sets it. A click fires the title-change trigger
 * and, depending on the flag, either switches on the profile and options buttons and starts their
 * appear animations or starts the disappear animations of the exit and achievement buttons. The
 * title handlers fade the caption's alpha down to 0, swap the caption to the other state at that
 * point, then raise the alpha back to 1.
 */
using UnityEngine;


public class btn_moreless_control : MonoBehaviour
{
	public  Sprite SpriteNorm;
	public  Sprite SpriteHover;
	public  Sprite SpritePressed;
	public  Sprite SpriteInActive;
    /// <summary>
    /// False while the 'more' caption is shown, true while 'less' is shown; ChangeTexture is the
    /// only place that writes it.
    /// </summary>
    private bool b_less_active;

    private Animator sp_anim;
    private GameObject TextObj;

    //! При копке Play
    void Start ()
    {
		//! Инициализация кнопки more
		ChangeTexture(true);

		button_scale_behav Pbutton_scale_behav_here = gameObject.GetComponent<button_scale_behav>();
        // A 1.07 scale value here, where the other menu buttons pass 1.04.
        Pbutton_scale_behav_here.InitMyButton(0.1f, 1.07f);

        MainMenuGlobClass.SetReferenceBtnMoreLessObj(gameObject);

        sp_anim = gameObject.GetComponent<Animator>();
        buttonfont_chang_img_behav PButtonFontChangImgBehav = gameObject.GetComponent<buttonfont_chang_img_behav>();
        // Fetched after ChangeTexture(true) has already called InitMyButton; every fade handler
        // below writes this object's material alpha.
        TextObj = PButtonFontChangImgBehav.GetTitleTextObj();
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

	//! при нажатии кнопкой мыши на кнопку
	private void mOnMouseDown()
	{
        Debug.Log("in mOnMouseDown " + gameObject.name);
        
        // The click does not change b_less_active; the caption and flag are swapped later, in
        // OnEndDisappearTitle, so the test below still sees the state from before the click.
        sp_anim.SetTrigger("F_start_change_title");
        
        // With the 'more' caption (flag false) the click brings in the profile and options
        // buttons; with 'less' (flag true) it starts the exit and achievement buttons' disappear
        // animations.
        if(!b_less_active)
        {
            // Each button object and its caption object are switched back on before its appear
            // trigger is set.
            MainMenuGlobClass.PBtnProfileObj.SetActive(true);
            buttonfont_chang_img_behav PButtonFontChangImgBehav01 = MainMenuGlobClass.PBtnProfileObj.GetComponent<buttonfont_chang_img_behav>();
            GameObject PTmpTitleObj01;
            if (PButtonFontChangImgBehav01 != null)
            {
                PTmpTitleObj01 = PButtonFontChangImgBehav01.GetTitleTextObj();
                PTmpTitleObj01.SetActive(true);
            }
            MainMenuGlobClass.PAnimatorBtnProfileObj.SetTrigger("F_start_appear");

            MainMenuGlobClass.PBtnOptionsObj.SetActive(true);
            buttonfont_chang_img_behav PButtonFontChangImgBehav02 = MainMenuGlobClass.PBtnOptionsObj.GetComponent<buttonfont_chang_img_behav>();
            if (PButtonFontChangImgBehav02 != null)
            {
                PTmpTitleObj01 = PButtonFontChangImgBehav02.GetTitleTextObj();
                PTmpTitleObj01.SetActive(true);
            }
            MainMenuGlobClass.PAnimatorBtnOptionsObj.enabled = true;
            MainMenuGlobClass.PAnimatorBtnOptionsObj.SetTrigger("F_start_appear");
        }
        else
        {
            // Both animators are enabled and both disappear triggers are fired in the same call,
            // so the two buttons start disappearing in the same frame.
            MainMenuGlobClass.PAnimatorBtnExitObj.enabled = true;
            MainMenuGlobClass.PAnimatorBtnAchievementObj.enabled = true;
            MainMenuGlobClass.PAnimatorBtnExitObj.SetTrigger("F_start_disappear");
            MainMenuGlobClass.PAnimatorBtnAchievementObj.SetTrigger("F_start_disappear");
        }
	}

    /// <summary>
    /// Builds a full new button description and calls InitMyButton again on every toggle, not only
    /// swapping the text. It is called from Start with true and from OnEndDisappearTitle with the
    /// opposite of the current state, so each completed title fade flips the caption.
    /// </summary>
    public void ChangeTexture(bool bmore)
    {
        StructDefineGuiBtnWithFont Pstr_temp;
        buttonfont_chang_img_behav PButtonFontChangImgBehav = gameObject.GetComponent<buttonfont_chang_img_behav>();// это объект на котором скрипт
        Pstr_temp.SpriteNorm = SpriteNorm;
        Pstr_temp.SpriteHover = SpriteHover;
        Pstr_temp.SpritePressed = SpritePressed;
        Pstr_temp.SpriteInActive = SpriteInActive;
        Pstr_temp.numAtlas = (int)(En_packAtlases.menu_atlas);
        Pstr_temp.nameNorm = "mm_empty_btn";
        Pstr_temp.nameHover = "mm_empty_btn_h";
        Pstr_temp.namePressed = "mm_empty_btn_d";
        Pstr_temp.nameInActive = "mm_empty_btn_i";
        Pstr_temp.characterSize = 0.115f;
        Pstr_temp.ColorHover = Color.white;
        Pstr_temp.ColorInActive = Color.white;
        Pstr_temp.ColorNormal = Color.white;
        Pstr_temp.ColorPressed = Color.white;
        Pstr_temp.fontSize = 24;
        // Unlike the other menu buttons it uses cust_font1 at size 24, Normal style, character
        // size 0.115 and no caption offset.
        Pstr_temp.fontStyle = FontStyle.Normal;

        Pstr_temp.bCopyTag = false;
        Pstr_temp.bMakeAsChild = true;
        Pstr_temp.fontTemplateType = En_typeFontTemplate.cust_font1;
        Pstr_temp.textRotation = Quaternion.identity;
        Pstr_temp.posOffset = Vector3.zero;
        // bmore true clears the flag and reads 'btn_more_mscr_mm'; false sets it and reads
        // 'btn_less_mscr_mm'. A failed XML read leaves the caption empty, but the flag still
        // changes.
        if (bmore)
        {
            b_less_active = false;
            xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "btn_more_mscr_mm");
            if (xml_processing.GetLastXmlOperState() == true)
                Pstr_temp.Text = xml_processing.GetXmlAttrValue("name");
            else
                Pstr_temp.Text = string.Empty;
        }
        else
        {
            b_less_active = true;
            xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "btn_less_mscr_mm");
            if (xml_processing.GetLastXmlOperState() == true)
                Pstr_temp.Text = xml_processing.GetXmlAttrValue("name");
            else
                Pstr_temp.Text = string.Empty;
        }

        PButtonFontChangImgBehav.InitMyButton(Pstr_temp);
    }

    /// <summary>
    /// The disappear steps set alpha to 0.7, 0.5, 0.3, 0.15 and then 0 in OnEndDisappearTitle; only
    /// alpha changes, the colour's RGB is kept.
    /// </summary>
    private void On1_5_DisappearTitle()
    {
        // Renderer.material gives this renderer its own material instance, so only this caption
        // fades; Color is a struct, so the changed copy has to be written back.
        Color PcolorTmp = TextObj.GetComponent<Renderer>().material.color;
        PcolorTmp.a = 0.7f;
        TextObj.GetComponent<Renderer>().material.color = PcolorTmp;
    }
    private void On2_5_DisappearTitle()
    {
        Color PcolorTmp = TextObj.GetComponent<Renderer>().material.color;
        PcolorTmp.a = 0.5f;
        TextObj.GetComponent<Renderer>().material.color = PcolorTmp;
    }
    private void On3_5_DisappearTitle()
    {
        Color PcolorTmp = TextObj.GetComponent<Renderer>().material.color;
        PcolorTmp.a = 0.3f;
        TextObj.GetComponent<Renderer>().material.color = PcolorTmp;
    }
    private void On4_5_DisappearTitle()
    {
        Color PcolorTmp = TextObj.GetComponent<Renderer>().material.color;
        PcolorTmp.a = 0.15f;
        TextObj.GetComponent<Renderer>().material.color = PcolorTmp;
    }
    /// <summary>
    /// At full transparency the caption is swapped. Worked case: 'more' is shown with the flag
    /// false, the user clicks, alpha falls to 0, ChangeTexture(false) shows 'less' and sets the
    /// flag true; the next full fade calls ChangeTexture(true) and shows 'more' again.
    /// </summary>
    private void OnEndDisappearTitle()
    {
        Color PcolorTmp = TextObj.GetComponent<Renderer>().material.color;
        PcolorTmp.a = 0.0f;
        TextObj.GetComponent<Renderer>().material.color = PcolorTmp;

        if (!b_less_active)
            ChangeTexture(false);
        else
            ChangeTexture(true);
    }
    /// <summary>
    /// The appear steps raise alpha to 0.2, 0.4, 0.6, 0.8 and 1.0, bringing the swapped caption
    /// back into view.
    /// </summary>
    private void On1_5_AppearTitle()
    {
        Color PcolorTmp = TextObj.GetComponent<Renderer>().material.color;
        PcolorTmp.a = 0.2f;
        TextObj.GetComponent<Renderer>().material.color = PcolorTmp;
    }
    private void On2_5_AppearTitle()
    {
        Color PcolorTmp = TextObj.GetComponent<Renderer>().material.color;
        PcolorTmp.a = 0.4f;
        TextObj.GetComponent<Renderer>().material.color = PcolorTmp;
    }
    private void On3_5_AppearTitle()
    {
        Color PcolorTmp = TextObj.GetComponent<Renderer>().material.color;
        PcolorTmp.a = 0.6f;
        TextObj.GetComponent<Renderer>().material.color = PcolorTmp;
    }
    private void On4_5_AppearTitle()
    {
        Color PcolorTmp = TextObj.GetComponent<Renderer>().material.color;
        PcolorTmp.a = 0.8f;
        TextObj.GetComponent<Renderer>().material.color = PcolorTmp;
    }
    /// <summary>
    /// Ends the fade fully opaque.
    /// </summary>
    private void On5_5_AppearTitle()
    {
        Color PcolorTmp = TextObj.GetComponent<Renderer>().material.color;
        PcolorTmp.a = 1.0f;
        TextObj.GetComponent<Renderer>().material.color = PcolorTmp;
    }
}
