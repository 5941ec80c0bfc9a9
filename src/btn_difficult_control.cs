/*
 * Sets up one main-menu button and, when it is clicked, starts an arcade run by loading scene01.
 * Awake looks up the three difficulty-button components by object name. Start fills a
 * StructDefineGuiBtnWithFont with sprites, atlas image names, font settings and a caption from the
 * interfaces XML, then hands it to buttonfont_chang_img_behav and sets up button_scale_behav. The
 * click handler plays a sound, closes any open submenu through MainMenuGlobClass, sets
 * regim_arkada to 1 in the shared ManagerGlobaLFunc.PStrCurThrowScenes and asks the global manager
 * to change scene. The appear and disappear handlers pass the animation on to the exit and profile
 * buttons' animators.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class btn_difficult_control : MonoBehaviour
{
	public  Sprite SpriteNorm;
	public  Sprite SpriteHover;
	public  Sprite SpritePressed;
	public  Sprite SpriteInActive;

    //     переменные типов        обязательно использовать префиксы S - структура, P - класс
    //     SEn...{ - типы простых переменных
    private btn_light_mm_diffclt  Pbtn_light_mode;
    private btn_normal_mm_diffclt Pbtn_normal_mode;
    private btn_hard_mm_diffclt   Pbtn_hard_mode;
    private StructThrowScenes     PStr_main_menu;

    private Animator animator_text;
    private GameObject           TextObj;
    private ManagerGlobaLFunc   PMClobalFunc = null;


    //! При старте программы
    private void Awake()
    {
        // GameObject.Find returns null when no active object has that name, and GetComponent on
        // that null then throws NullReferenceException, so all three objects must be active in the
        // scene when Awake runs.
        Pbtn_light_mode  = GameObject.Find("btn_light_mode_mm_diffclt").GetComponent<btn_light_mm_diffclt>();
        Pbtn_normal_mode = GameObject.Find("btn_normal_mode_mm_diffclt").GetComponent<btn_normal_mm_diffclt>();
        Pbtn_hard_mode   = GameObject.Find("btn_hard_mode_mm_diffclt").GetComponent<btn_hard_mm_diffclt>();
    }

    //! При копке Play
    private void Start ()
    {
        // mOnMouseDown calls ExitCurrentSceneAndLoadNext through this reference, so clicks rely on
        // Start having run.
        PMClobalFunc = ManagerGlobaLFunc.Instance;

        // Pstr_temp is an unassigned local struct, so C# requires every one of its fields to be
        // set before it is passed to InitMyButton; a field added to StructDefineGuiBtnWithFont
        // needs a line here too.
        StructDefineGuiBtnWithFont Pstr_temp;
        buttonfont_chang_img_behav PButtonFontChangImgBehav = gameObject.GetComponent<buttonfont_chang_img_behav>();// это объект который с кнопкой, конопка это его обложка

        Pstr_temp.SpriteNorm     = SpriteNorm;
        Pstr_temp.SpriteHover    = SpriteHover;
        Pstr_temp.SpritePressed  = SpritePressed;
        Pstr_temp.SpriteInActive = SpriteInActive;
        // The four names pick the normal, hover, pressed and inactive images in the menu atlas;
        // the _h, _d and _i suffixes follow that order.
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
        Pstr_temp.fontSize       = 26;
        Pstr_temp.fontStyle      = FontStyle.BoldAndItalic;
        Pstr_temp.bCopyTag       = false;
        Pstr_temp.bMakeAsChild   = true;
        Pstr_temp.fontTemplateType = En_typeFontTemplate.arial_font;
        Pstr_temp.textRotation = Quaternion.identity;
        // Moves the caption 0.04 units down from the button's centre.
        Pstr_temp.posOffset = new Vector3(0.0f, -0.04f, 0.0f);

        // GetLastXmlOperState reports whether this tag was read; on failure the caption is set to
        // an empty string instead of being taken from the name attribute.
        xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "btn_dfclt_mscr_mm");
        if (xml_processing.GetLastXmlOperState())
            Pstr_temp.Text = xml_processing.GetXmlAttrValue("name");
        else
            Pstr_temp.Text = string.Empty;

        PButtonFontChangImgBehav.InitMyButton(Pstr_temp);
        button_scale_behav Pbutton_scale_behav_here = gameObject.GetComponent<button_scale_behav>();
        // Same 0.1 and 1.04 as the exit, options, play and profile buttons; the more/less toggle
        // uses 1.07.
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

        // The 'empty' submenu is requested only when some submenu is open, before the scene change
        // is asked for.
        if (MainMenuGlobClass.CurOpenSubMenu != MainMenuGlobClass.En_typeSubMenu.empty)
            MainMenuGlobClass.PrepareForOpenSubMenu(MainMenuGlobClass.En_typeSubMenu.empty);

        // Written before the load call, so the value is in place when the next scene is requested;
        // btn_play_control sets it back to 0.
        ManagerGlobaLFunc.PStrCurThrowScenes.regim_arkada = 1;
        PMClobalFunc.ExitCurrentSceneAndLoadNext("scene01", false, true);
    }

    /// <summary>
    /// Switches the exit button and its caption object back on, then enables its animator and fires
    /// its appear trigger, so this button's appearance leads into the exit button's.
    /// </summary>
    private void OnHalfEndAppear()
    {
        MainMenuGlobClass.PBtnExitObj.SetActive(true);
        buttonfont_chang_img_behav PButtonFontChangImgBehav = MainMenuGlobClass.PBtnExitObj.GetComponent<buttonfont_chang_img_behav>();

        // The caption object is reactivated only when the exit button carries
        // buttonfont_chang_img_behav.
        if (PButtonFontChangImgBehav != null)
        {
            GameObject PTmpTitleObj = PButtonFontChangImgBehav.GetTitleTextObj();
            PTmpTitleObj.SetActive(true);
        }

        // The animator is enabled first, so the trigger goes to a running animator.
        MainMenuGlobClass.PAnimatorBtnExitObj.enabled = true;
        MainMenuGlobClass.PAnimatorBtnExitObj.SetTrigger("F_start_appear");
    }
    private void OnEndAppear()
    {
        StartCoroutine(DelayedEndAppear());
    }
    /// <summary>
    /// Each yield return null resumes on the next frame, so the coroutine ends two frames after
    /// OnEndAppear starts it and does no other work.
    /// </summary>
    IEnumerator DelayedEndAppear()
    {
        yield return null;
        yield return null;
    }

    /// <summary>
    /// Enables the profile button's animator and fires its disappear trigger, handing the closing
    /// sequence on to that button.
    /// </summary>
    private void OnHalfEndDisappear()
    {
        MainMenuGlobClass.PAnimatorBtnProfileObj.enabled = true;
        MainMenuGlobClass.PAnimatorBtnProfileObj.SetTrigger("F_start_disappear");
    }
    private void OnEndDisappear()
    {
        // Hides this button after its own disappear; btn_profile_control.OnHalfEndAppear switches
        // MainMenuGlobClass.PBtnDifficultObj back on.
        gameObject.SetActive(false);
    }
}
