using UnityEngine;

/// <summary>
/// Window of the profile submenu that asks before the selected player is deleted: its two texts
/// (text1/text2_bg_delete_profile_mm) and its yes and no buttons show while it is open.
/// </summary>
public class bg_delete_profile_mm_class : MonoBehaviour
{
	const float Def_time_alpha_blending = 0.3f;

	public bool bOpening;
	public bool bOpened;

	private float alphaCur;

	void Awake()
	{
		MainMenuGlobClass.SetReferenceBgDeleteProfile(this);
	}

	void Start()
	{
		gameObject.SetActive(false);
	}

	/// <summary>
	/// Opens only while a player is selected.
	/// </summary>
	public void Open()
	{
		if (bOpening || bOpened || MainMenuGlobClass.GetSelectedPlayerName().Length == 0)
			return;

		gameObject.SetActive(true);
		MainMenuGlobClass.PText1BgDeleteProfileObj.SetActive(true);
		MainMenuGlobClass.PText2BgDeleteProfileObj.SetActive(true);
		alphaCur = 0f;
		SetAlpha(alphaCur);
		bOpening = true;
	}

	/// <summary>
	/// The answer: yes deletes the selected player, no keeps it.
	/// </summary>
	public void Close(bool bDelete)
	{
		if (!bOpened)
			return;

		bOpened = false;
		MainMenuGlobClass.PText1BgDeleteProfileObj.SetActive(false);
		MainMenuGlobClass.PText2BgDeleteProfileObj.SetActive(false);
		gameObject.SetActive(false);

		if (bDelete)
			MainMenuGlobClass.DeleteSelectedPlayer();
	}

	void Update()
	{
		if (bOpening)
		{
			alphaCur += Time.deltaTime / Def_time_alpha_blending;
			if (alphaCur >= 1f)
			{
				alphaCur = 1f;
				bOpening = false;
				bOpened = true;
			}
			SetAlpha(alphaCur);
		}
	}

	private void SetAlpha(float alpha)
	{
		SpriteRenderer SpRend = GetComponent<SpriteRenderer>();
		Color col = SpRend.color;
		col.a = alpha;
		SpRend.color = col;
	}
}
