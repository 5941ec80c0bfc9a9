using UnityEngine;

/// <summary>
/// StructDefineGuiBtn plus the caption: its text, font template, size, style, a colour per state
/// (normal, hover, pressed, inactive), rotation and offset from the button's position.
/// </summary>
public struct StructDefineGuiBtnWithFont
{
	public Sprite SpriteNorm;
	public Sprite SpriteHover;
	public Sprite SpritePressed;
	public Sprite SpriteInActive;
	public int numAtlas;
	public string nameNorm;
	public string nameHover;
	public string namePressed;
	public string nameInActive;
	public string Text;
	public float characterSize;
	public int fontSize;
	public FontStyle fontStyle;
	public Color ColorNormal;
	public Color ColorHover;
	public Color ColorPressed;
	public Color ColorInActive;
	/// <summary>
	/// Gives the caption the button's tag.
	/// </summary>
	public bool bCopyTag;
	/// <summary>
	/// Makes the caption a child of the button, so it moves, scales and is kept with it.
	/// </summary>
	public bool bMakeAsChild;
	public En_typeFontTemplate fontTemplateType;
	public Quaternion textRotation;
	public Vector3 posOffset;
}
