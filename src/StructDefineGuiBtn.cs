using UnityEngine;

/// <summary>
/// Images of a button's four states: a sprite each, or, where a sprite is null, the frame of that
/// name in the numbered atlas (LoadResTexGuiClass.getAtlasHandle).
/// </summary>
public struct StructDefineGuiBtn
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
}
