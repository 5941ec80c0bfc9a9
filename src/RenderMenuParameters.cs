/*
 * Holds the settings for building a menu of buttons: texture paths, atlas numbers and image names
 * for opened, gamed and not-access buttons, four preloaded sprites per state, optional caption
 * text and offset, grid origin, steps and counts, and the enable, opening and layer options.
 */
using UnityEngine;

/// <summary>
/// Every reference field starts null, numeric fields zero, flags false and vectors zero, so a new
/// instance describes nothing until filled in.
/// </summary>
public class RenderMenuParameters
{
	public string path_opened_btn_texture_set;
	public string path_gamed_btn_texture_set;
	public string path_not_access_btn_texture_set;
	
	public bool b_use_atlas_for_btn = false;
	
	public int num_atlas_opened;
	public int num_atlas_gamed;
	public int num_atlas_not_access;
	
	public string name_gamed_image_btn;
    public string name_not_access_image_btn;
    public string name_opened_image_btn;
	
	public Sprite SpriteNorm_notaccess = null;
	public Sprite SpriteHover_notaccess = null;
	public Sprite SpritePressed_notaccess = null;
	public Sprite SpriteInActive_notaccess = null;
	
	public Sprite SpriteNorm_opened = null;
	public Sprite SpriteHover_opened = null;
	public Sprite SpritePressed_opened = null;
	public Sprite SpriteInActive_opened = null;
	
	public Sprite SpriteNorm_gamed = null;
	public Sprite SpriteHover_gamed = null;
	public Sprite SpritePressed_gamed = null;
	public Sprite SpriteInActive_gamed = null;
	
	public bool b_use_font_text = false;
	public string[] BufFontText = null;
	public Vector3 v3_offset_text_pos = Vector3.zero;
	public GameObject[] BufObjButtons = null;
	
	public ManagerRenderMenuClass.En_condition_enable Make_case_for_active;
	public Vector3 UpLeftPosBtn = Vector3.zero;
	public float step_btn_X = 0.0f;
	public float step_btn_Y = 0.0f;
	public int count_btn_in_row = 0;
    public int countAllButtons = 0;
	public int[] bufStateButtons = null;
	public bool b_use_inactive_as_notaccess = false;
	public string keyDictName;
    public string Name_bgMenuObj;
    public int countDivParts = 0;
    public string sourceLayer;
	public Vector3 offset_pos_v3 = Vector3.zero;
	public MainMenuGlobClass.En_typeSubMenu CurOpenSubMenu;
	public ManagerRenderMenuClass.En_opening_type openType;
}
