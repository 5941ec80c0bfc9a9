/*
 * Sets up the achievement button's look at Start and answers its click with a scene change. Mouse
 * events arrive as mOnMouseDown, sent by buttonfont_chang_img_behav, and the On...Appear and
 * On...Disappear methods are animation events of its clip. When the buttons disappear, it passes
 * the trigger on to credits and then hides itself. When they appear, nothing follows it.
 */
using UnityEngine;

/// <summary>
/// Achievement button; it opens the level menu, which shows the stars of the levels
/// (StructSave_main_menu.AchievStates), and starts the less half of the more/less chain with exit.
/// </summary>
public class btn_achievement_control : MonoBehaviour
{
	public  Sprite SpriteNorm;
	public  Sprite SpriteHover;
	public  Sprite SpritePressed;
	public  Sprite SpriteInActive;

    private ManagerGlobaLFunc PMClobalFunc;

    void Start ()
    {
        PMClobalFunc = ManagerGlobaLFunc.Instance;

        // A local struct can only be passed once every field is assigned, so each field is set
        // below, including Text in both branches.
        StructDefineGuiBtnWithFont Pstr_temp;
        buttonfont_chang_img_behav PButtonFontChangImgBehav = gameObject.GetComponent<buttonfont_chang_img_behav>();

        // Any of these sprites left null falls back to the menu atlas frame named below for the
        // same state.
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
        Pstr_temp.posOffset    = new Vector3(0.0f, 0.0f, 0.0f);

        // The caption is the name attribute of this tag in the interfaces XML, or empty when the
        // read fails.
        xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "btn_achievement_mscr_mm");
        if (xml_processing.GetLastXmlOperState())
            Pstr_temp.Text = xml_processing.GetXmlAttrValue("name");
        else
            Pstr_temp.Text = string.Empty;

        PButtonFontChangImgBehav.InitMyButton(Pstr_temp);
        // While the mouse is on it, the button grows to 1.04 times its scale over 0.1 seconds.
        gameObject.GetComponent<button_scale_behav>().InitMyButton(0.1f, 1.04f);
    }

    private void mOnMouseDown()
    {
        Debug.Log("in mOnMouseDown " + gameObject.name);
        ManagerSound.PlaySound(("click_button"), ManagerSound.En_stream.FX);

        // Any open submenu is closed before the scene is left.
        if (MainMenuGlobClass.CurOpenSubMenu != MainMenuGlobClass.En_typeSubMenu.empty)
            MainMenuGlobClass.PrepareForOpenSubMenu(MainMenuGlobClass.En_typeSubMenu.empty);

        PMClobalFunc.ExitCurrentSceneAndLoadNext("level_menu", false, true);
    }

    private void OnHalfEndAppear()
    {
    }
    private void OnEndAppear()
    {
    }

    /// <summary>
    /// Animation event at the middle of the disappear clip: hands the disappearing on to credits.
    /// </summary>
    private void OnHalfEndDisappear()
    {
        MainMenuGlobClass.PAnimatorBtnCreditsObj.enabled = true;
        MainMenuGlobClass.PAnimatorBtnCreditsObj.SetTrigger("F_start_disappear");
    }
    private void OnEndDisappear()
    {
        // Runs at the end of the disappear clip, after credits has already been told to disappear.
        gameObject.SetActive(false);
    }
}
