/*
 * Fades a TextMesh's alpha linearly in or out over a given time, updated each frame from
 * Time.time. StartFadeIn and StartFadeOut each set alpha to the start value and cancel the
 * opposite fade. The object hides itself in Start, so VideoClass activates it before fading.
 * Shared enums follow for font templates, ending music, money sources, an interface bitmask and
 * minigame skip filling.
 */
using UnityEngine;

public class text_subtitle_class : MonoBehaviour {

	private bool F_start_fade_in;
	private bool F_start_fade_out;
	//------------
	TextMesh compTextMesh;
	//--------------------------
	float startTime;
	float durationTime;

	// Use this for initialization
	void Start ()
	{
		compTextMesh = gameObject.GetComponent<TextMesh>();
		
		gameObject.SetActive(false);
	}
	//------------------
	public void StartFadeIn(float duration)
	{
		F_start_fade_in = true;
		F_start_fade_out = false;
		durationTime = duration;
		startTime = Time.time;
		//-----------
		Color tempColor = compTextMesh.color;
		tempColor.a = 0.0f;
		compTextMesh.color = tempColor;
	}
	//----------------
	public void StartFadeOut(float duration)
	{
		F_start_fade_out = true;
		F_start_fade_in = false;
		durationTime = duration;
		startTime = Time.time;
		//-----------
		Color tempColor = compTextMesh.color;
		tempColor.a = 1.0f;
		compTextMesh.color = tempColor;
	}

	//--------------------------
	void Update () {
		
		if(F_start_fade_in)
		{
			Color tempColor = compTextMesh.color;
			
			float currentTimeDelta = (float)Time.time - startTime;
			// A duration of 0.5 s with 0.2 s elapsed gives alpha 0.4; a duration of 0 or less goes
			// straight to full alpha without dividing.
			if(currentTimeDelta < durationTime)
			{
				tempColor.a = currentTimeDelta / durationTime;
			}
			else
			{
				tempColor.a = 1.0f;
				F_start_fade_in = false;
			}
			compTextMesh.color = tempColor;
		}
		else if(F_start_fade_out)
		{
			Color tempColor = compTextMesh.color;
			
			float currentTimeDelta = (float)Time.time - startTime;
			if(currentTimeDelta < durationTime)
			{
				// Mirror of the fade-in: 0.2 of 0.5 s gives alpha 0.6.
				tempColor.a = 1.0f - currentTimeDelta / durationTime;
			}
			else
			{
				tempColor.a = 0.0f;
				F_start_fade_out = false;
			}
			compTextMesh.color = tempColor;
		}
		
	}
}
//-------------------------------------
public enum En_typeFontTemplate
{
	cust_font1 = 0,
	arial_font,
	georgia_font,
	arial_font_left
};
public enum En_type_fonttemplate
{
	type1, //--- 1-ый шаблон ----
	type2, //--- 2-ой шаблон ----
	minigame //--- для мини-игр ----
};
//------------------
public enum En_type_ending_bg
{
	end,
	stop,
	soft_stop
};
//--------------
public enum En_SourceMoneyFlow
{
	null_source = 0, //--- источник не определен ---
	ask_double, //--- через кнопку двойного предложения ---
	total, //--- суммарное обнуление ---
	in_double
};
//----------------------
public enum En_maskInterface
{
	/// <summary>
	/// Values are powers of two so masks combine with bitwise OR, e.g. map | diary is 6; empty is
	/// 0, meaning no flags.
	/// </summary>
	empty		= 0,
	miniplan	= 1,
	map	   		= 2,
	diary 		= 4,
	mghelp			= 8,
	plusplan		= 16,
	dialog		= 32,
	optmenu		= 64
};
//--------------------
public enum IngredientUnit
{
	Spoon,
	Cup,
	Bowl,
	Piece
};
//-------------------------
public enum En_mg_skip_fill
{
	not_fill = 0,
	fast_fill,
	normal_fill
};
