using UnityEngine;

/// <summary>
/// button_chang_img_behav with a caption: a 3D text copied from the font template that
/// MainMenuGlobClass holds, coloured per state.
/// </summary>
public class buttonfont_chang_img_behav : button_chang_img_behav
{
	private GameObject TitleTextObj = null;
	// 0 - normal, 1 - hover, 2 - pressed, 3 - inactive
	private Color[] BufTextColors = new Color[4];

	/// <summary>
	/// Called again, it re-dresses the same button and keeps the same caption object.
	/// </summary>
	public void InitMyButton(StructDefineGuiBtnWithFont strDef)
	{
		BufTextColors[0] = strDef.ColorNormal;
		BufTextColors[1] = strDef.ColorHover;
		BufTextColors[2] = strDef.ColorPressed;
		BufTextColors[3] = strDef.ColorInActive;

		if (TitleTextObj == null)
		{
			TitleTextObj = Instantiate(GetFontTemplate(strDef.fontTemplateType)) as GameObject;
			TitleTextObj.name = gameObject.name + "_title";
			// The copy must not register itself as a template and hide, as the template does in
			// its Awake.
			font_btnmenu_template_class templScript = TitleTextObj.GetComponent<font_btnmenu_template_class>();
			if (templScript != null)
				DestroyImmediate(templScript);
			TitleTextObj.SetActive(true);
		}
		TitleTextObj.layer = gameObject.layer;
		if (strDef.bCopyTag)
			TitleTextObj.tag = gameObject.tag;

		TextMesh textMesh = TitleTextObj.GetComponent<TextMesh>();
		textMesh.text = strDef.Text;
		textMesh.fontSize = strDef.fontSize;
		textMesh.fontStyle = strDef.fontStyle;
		textMesh.characterSize = strDef.characterSize;

		TitleTextObj.transform.rotation = strDef.textRotation;
		TitleTextObj.transform.position = transform.position + strDef.posOffset;
		if (strDef.bMakeAsChild)
			TitleTextObj.transform.parent = transform;

		InitImages(new Sprite[] { strDef.SpriteNorm, strDef.SpriteHover, strDef.SpritePressed, strDef.SpriteInActive },
			strDef.numAtlas, new string[] { strDef.nameNorm, strDef.nameHover, strDef.namePressed, strDef.nameInActive });
	}

	private static GameObject GetFontTemplate(En_typeFontTemplate type)
	{
		switch (type)
		{
			case En_typeFontTemplate.arial_font:
			case En_typeFontTemplate.arial_font_left:
				return MainMenuGlobClass.PFontArialTeplateObj;
			case En_typeFontTemplate.georgia_font:
				return MainMenuGlobClass.PFontGeorgiaTeplateObj;
			default:
				return MainMenuGlobClass.PFontBtnMenuTeplateObj;
		}
	}

	public GameObject GetTitleTextObj()
	{
		return TitleTextObj;
	}

	/// <summary>
	/// 0 - normal, 1 - hover, 2 - pressed, 3 - inactive.
	/// </summary>
	public Color GetTextColor(int state)
	{
		return BufTextColors[state];
	}

	protected override void OnStateShown(int state)
	{
		if (TitleTextObj != null)
			TitleTextObj.GetComponent<TextMesh>().color = BufTextColors[state];
	}
}
