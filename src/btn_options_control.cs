/*
 * Sets up the main menu's options button and prepares the options submenu when it is clicked.
 * Awake finds the sound-mute, music-mute and fullscreen controls, first with GameObject.Find and,
 * if any is missing, by name in MainMenuGlobClass.ListOptions, then switches all three off. Start
 * builds the button's look, with a smaller font for German, and the click handler loads current
 * settings into those three controls before asking MainMenuGlobClass to open the options submenu.
 * The appear handler passes the menu's appear sequence on to the credits button.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class btn_options_control : MonoBehaviour
{
	public  Sprite SpriteNorm;
	public  Sprite SpriteHover;
	public  Sprite SpritePressed;
	public  Sprite SpriteInActive;

    //     переменные типов        обязательно использовать префиксы S - структура, P - класс
    //     SEn...{ - типы простых переменных
    private btn_sound_mute             Pbtn_sound_mute;//       не забыть отключить в Awake()
    private btn_music_mute             Pbtn_music_mute;//       не забыть отключить в Awake()
    private btn_fullscreen_contol      Pbtn_fullscreen_contol;//  не забыть отключить в Awake()
    private StructThrowScenes         PStr_main_menu; 

    private Animator animator_text;
    private GameObject           TextObj;

    //! При старте программы
    void Awake ()
    {
        // GameObject.Find does not see inactive objects, so a control whose object is already
        // switched off comes back null here.
        GameObject Ptest01 = GameObject.Find("sound_mute_mm_opt");
        if (Ptest01 != null)
            Pbtn_sound_mute = Ptest01.GetComponent<btn_sound_mute>();
        else
            Pbtn_sound_mute = null;
        Ptest01 = GameObject.Find("music_mute_mm_opt");
        if (Ptest01 != null)
            Pbtn_music_mute = Ptest01.GetComponent<btn_music_mute>();
        else
            Pbtn_music_mute = null;
        Ptest01 = GameObject.Find("fullscreen_control_mm_opt");
        if (Ptest01 != null)
            Pbtn_fullscreen_contol = Ptest01.GetComponent<btn_fullscreen_contol>();
        else
            Pbtn_fullscreen_contol = null;
        
        // If any control is still null, every entry of ListOptions is checked by exact name, so a
        // control already found by Find is reassigned when its name is in the list as well.
        if ((Pbtn_sound_mute == null) || (Pbtn_music_mute == null) || (Pbtn_fullscreen_contol == null))
        {
            foreach (var Pgo_list in MainMenuGlobClass.ListOptions)
            {
                if (Pgo_list.name == "sound_mute_mm_opt")
                    Pbtn_sound_mute = Pgo_list.GetComponent<btn_sound_mute>();
                else
                    if (Pgo_list.name == "music_mute_mm_opt")
                        Pbtn_music_mute = Pgo_list.GetComponent<btn_music_mute>();
                    else
                        if (Pgo_list.name == "fullscreen_control_mm_opt")
                            Pbtn_fullscreen_contol = Pgo_list.GetComponent<btn_fullscreen_contol>();
            }
        }

        // The three controls start switched off; each must have been found by one of the two
        // lookups above, or this line throws NullReferenceException.
        Pbtn_sound_mute.gameObject.SetActive(false);
        Pbtn_music_mute.gameObject.SetActive(false);
        Pbtn_fullscreen_contol.gameObject.SetActive(false);
    }

    //! При копке Play
    void Start ()
    {
        StructDefineGuiBtnWithFont Pstr_temp;
        buttonfont_chang_img_behav PButtonFontChangImgBehav = gameObject.GetComponent<buttonfont_chang_img_behav>();// it object on which script, which is material for controlling the orama of the object the button which the object covers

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
        // An exact match on 'German' gives font size 22; every other language value gives 26.
        if (UserDefinedClass.CurLanguage == "German")
            Pstr_temp.fontSize   = 22;
        else
            Pstr_temp.fontSize   = 26;
        Pstr_temp.fontStyle      = FontStyle.BoldAndItalic;
        Pstr_temp.bCopyTag       = false;
        Pstr_temp.bMakeAsChild   = true;
        Pstr_temp.fontTemplateType = En_typeFontTemplate.arial_font;
        Pstr_temp.textRotation = Quaternion.identity;
        // Moves the caption 0.04 units down, as on the difficulty button.
        Pstr_temp.posOffset    = new Vector3(0.0f, -0.04f, 0.0f);


        // On a failed read of this tag the caption becomes an empty string.
        xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "btn_opt_mscr_mm");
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

    //! При нажатии кнопкой мыши на кнопку оптионс
    private void mOnMouseDown()
    {
        Debug.Log("in mOnMouseDown " + gameObject.name);
        ManagerSound.PlaySound(("click_button"), ManagerSound.En_stream.FX);

        // The components stored in Awake can still be called although their objects were switched
        // off there; each gets the current setting before the submenu opens.
        Pbtn_sound_mute.SetSoundSlidersBeforeOpen();
        Pbtn_music_mute.SetMusicSlidersBeforeOpen();
        Pbtn_fullscreen_contol.SetFullScreenBeforeOpen();

        // Requests the options submenu on every click, with no check of CurOpenSubMenu first.
        MainMenuGlobClass.PrepareForOpenSubMenu(MainMenuGlobClass.En_typeSubMenu.options);
    }

    /// <summary>
    /// Switches the credits button and its caption object on, then enables its animator and fires
    /// its appear trigger, so the options button's appearance leads into the credits button's.
    /// </summary>
    private void OnHalfEndAppear()
    {
        MainMenuGlobClass.PBtnCreditsObj.SetActive(true);
        buttonfont_chang_img_behav PButtonFontChangImgBehav = MainMenuGlobClass.PBtnCreditsObj.GetComponent<buttonfont_chang_img_behav>();

        if (PButtonFontChangImgBehav != null)
        {
            GameObject PTmpTitleObj = PButtonFontChangImgBehav.GetTitleTextObj();
            PTmpTitleObj.SetActive(true);
        }

        MainMenuGlobClass.PAnimatorBtnCreditsObj.enabled = true;
        MainMenuGlobClass.PAnimatorBtnCreditsObj.SetTrigger("F_start_appear");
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

    private void OnHalfEndDisappear()
    {
    }
    private void OnEndDisappear()
    {
        // Hides the options button once its disappear animation ends.
        gameObject.SetActive(false);
    }
}
