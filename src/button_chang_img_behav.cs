using UnityEngine;

/// <summary>
/// Shows a button's normal, hover, pressed or inactive image as the mouse moves over and presses it,
/// and hands the mouse events on to the object's other components as mOnMouseEnter, mOnMouseExit,
/// mOnMouseDown and mOnMouseUp. An inactive button shows its inactive image and hands nothing on.
/// </summary>
public class button_chang_img_behav : MonoBehaviour
{
	// 0 - normal, 1 - hover, 2 - pressed, 3 - inactive
	protected Sprite[] BufSprites = new Sprite[4];
	protected bool bActive = true;
	protected bool bMouseOver = false;
	protected bool bPressed = false;

	public void InitMyButton(StructDefineGuiBtn strDef)
	{
		InitImages(new Sprite[] { strDef.SpriteNorm, strDef.SpriteHover, strDef.SpritePressed, strDef.SpriteInActive },
			strDef.numAtlas, new string[] { strDef.nameNorm, strDef.nameHover, strDef.namePressed, strDef.nameInActive });
	}

	/// <summary>
	/// A null sprite is made from the atlas frame of the same state's name. Called again, it
	/// re-dresses the same button.
	/// </summary>
	protected void InitImages(Sprite[] sprites, int numAtlas, string[] names)
	{
		TPAtlas atlas = null;
		for (int i = 0; i < 4; i++)
		{
			BufSprites[i] = sprites[i];
			if (BufSprites[i] == null)
			{
				if (atlas == null)
					atlas = ManagerGlobaLFunc.PLoadResTexGuiClass.getAtlasHandle((byte)numAtlas);
				Texture2D tex = (atlas != null) ? atlas.getUnityTexture(names[i]) : null;
				if (tex != null)
					BufSprites[i] = Sprite.Create(tex, new Rect(0.0f, 0.0f, tex.width, tex.height), new Vector2(0.5f, 0.5f));
			}
		}
		ShowState();
		// The collider is added after the sprite is set, so it takes the sprite's size.
		if (GetComponent<Collider2D>() == null)
			gameObject.AddComponent<BoxCollider2D>();
	}

	/// <summary>
	/// True makes the button active (normal image, takes clicks), false inactive.
	/// </summary>
	public void SetInActive(bool b_active)
	{
		bActive = b_active;
		bPressed = false;
		ShowState();
	}

	public bool GetInActive()
	{
		return bActive;
	}

	protected void ShowState()
	{
		int state = !bActive ? 3 : (bPressed ? 2 : (bMouseOver ? 1 : 0));
		SpriteRenderer sprRend = GetComponent<SpriteRenderer>();
		if (sprRend != null && BufSprites[state] != null)
			sprRend.sprite = BufSprites[state];
		OnStateShown(state);
	}

	protected virtual void OnStateShown(int state)
	{
	}

	protected void OnMouseEnter()
	{
		bMouseOver = true;
		bPressed = false;
		if (!bActive) return;
		ShowState();
		gameObject.SendMessage("mOnMouseEnter", null, SendMessageOptions.DontRequireReceiver);
	}

	protected void OnMouseExit()
	{
		// Leaving with the button held cancels the press: no mOnMouseUp follows.
		bMouseOver = false;
		bPressed = false;
		if (!bActive) return;
		ShowState();
		gameObject.SendMessage("mOnMouseExit", null, SendMessageOptions.DontRequireReceiver);
	}

	protected void OnMouseDown()
	{
		if (!bActive) return;
		bPressed = true;
		ShowState();
		gameObject.SendMessage("mOnMouseDown", null, SendMessageOptions.DontRequireReceiver);
		// A click that hides the button (a dialog closing) brings no OnMouseExit or OnMouseUp, so
		// the button is shown idle for the next time it appears.
		if (!gameObject.activeInHierarchy)
		{
			bPressed = false;
			bMouseOver = false;
			ShowState();
		}
	}

	protected void OnMouseUp()
	{
		if (!bActive || !bPressed) return;
		bPressed = false;
		ShowState();
		gameObject.SendMessage("mOnMouseUp", null, SendMessageOptions.DontRequireReceiver);
	}
}
