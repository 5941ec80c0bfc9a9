/// <summary>
/// Atlas numbers as LoadResTexGuiClass.getAtlasHandle counts them.
/// </summary>
public enum En_packAtlases
{
	/// <summary>
	/// Images/Menu/mm_btn_scr_empty_set (mm_empty_btn, _h, _d, _i), loaded in main_menu only.
	/// </summary>
	menu_atlas = 22
};
