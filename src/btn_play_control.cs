/*
 * Sets up the main menu's Play button and, when it is clicked, loads the scene that covers the
 * stored level. Awake takes the ManagerGlobaLFunc instance and the three difficulty-button
 * components. Start builds the button's look with the caption moved 0.05 up and text from the
 * 'btn_play_mscr_mm' tag. The click handler closes any open submenu, clears is_level_menu and
 * regim_arkada in ManagerGlobaLFunc.PStrCurThrowScenes, and picks one of four scenes from the
 * level number.
 */
using UnityEngine;

public class btn_play_control : MonoBehaviour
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
    private ManagerGlobaLFunc     PMClobalFunc;

    private GameObject           TextObj;

    //! При старте программы
    void Awake ()
    {
        PMClobalFunc = ManagerGlobaLFunc.Instance;
        // GameObject.Find returns null for a missing or inactive object, and GetComponent on that
        // null throws NullReferenceException, so all three objects must be active when Awake runs.
        Pbtn_light_mode  = GameObject.Find("btn_light_mode_mm_diffclt").GetComponent<btn_light_mm_diffclt>();
        Pbtn_normal_mode = GameObject.Find("btn_normal_mode_mm_diffclt").GetComponent<btn_normal_mm_diffclt>();
        Pbtn_hard_mode   = GameObject.Find("btn_hard_mode_mm_diffclt").GetComponent<btn_hard_mm_diffclt>();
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
        Pstr_temp.fontSize       = 26;
        Pstr_temp.fontStyle      = FontStyle.BoldAndItalic;
        Pstr_temp.bCopyTag       = false;
        Pstr_temp.bMakeAsChild   = true;
        Pstr_temp.fontTemplateType = En_typeFontTemplate.arial_font;
        Pstr_temp.textRotation = Quaternion.identity;
        Pstr_temp.posOffset    = new Vector3(0.0f, 0.05f, 0.0f);

        // On a failed read of this tag the caption becomes an empty string.
        xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "btn_play_mscr_mm");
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

    //! При нажатии кнопкой мыши на кнопку Play
    public void mOnMouseDown()
    {
        Debug.Log("in mOnMouseDown " + gameObject.name);
        ManagerSound.PlaySound(("click_button"), ManagerSound.En_stream.FX);

        Debug.Log("Application.systemLanguage" + Application.systemLanguage); 

        if (MainMenuGlobClass.CurOpenSubMenu != MainMenuGlobClass.En_typeSubMenu.empty)
            MainMenuGlobClass.PrepareForOpenSubMenu(MainMenuGlobClass.En_typeSubMenu.empty);

        // Both flags are reset to 0 before the scene is chosen; btn_difficult_control sets
        // regim_arkada to 1 instead.
        ManagerGlobaLFunc.PStrCurThrowScenes.is_level_menu = 0;
        ManagerGlobaLFunc.PStrCurThrowScenes.regim_arkada = 0;

        // Level ranges: up to 30 gives scene11, 31 to 56 scene12, 57 to 81 scene13, 82 to 101
        // scene14. For example, level 57 fails the 56 test and passes the 81 test, so scene13
        // loads. Above 101 no branch matches and no scene is loaded, though the sound and flag
        // reset have already happened.
        if (ManagerGlobaLFunc.PStrCurThrowScenes.level <= 30)
            PMClobalFunc.ExitCurrentSceneAndLoadNext("scene11", false, true);
        else if (ManagerGlobaLFunc.PStrCurThrowScenes.level <= 56)
            PMClobalFunc.ExitCurrentSceneAndLoadNext("scene12", false, true);
        else if (ManagerGlobaLFunc.PStrCurThrowScenes.level <= 81)
            PMClobalFunc.ExitCurrentSceneAndLoadNext("scene13", false, true);
        else if (ManagerGlobaLFunc.PStrCurThrowScenes.level <= 101)
            PMClobalFunc.ExitCurrentSceneAndLoadNext("scene14", false, true);
    }
}
