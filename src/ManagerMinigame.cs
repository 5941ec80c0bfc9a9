using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// The minigame's help window (a picture with the minigame_help text on it) and the filling of the
/// minigame's skip button. Timed work runs as coroutines of the interface camera.
/// </summary>
public static class ManagerMinigame
{
	#region Help
	public static bool F_mg_help_opened = false;
	public static bool F_mg_help_closing = false;
	public static GameObject[] PTextStrMgTableObj = new GameObject[0];

	private static bool F_mg_help_opening = false;
	private static GameObject PMgHelpBgObj;
	private static List<GameObject> ListTextMgHelpStrings = new List<GameObject>();
	private static float maxTextMgHelpWidth;
	private static float mgHelpDepth;

	private const float DEF_time_mg_help_fade = 0.3f;
	// Rows start this far below the picture's top edge and step down by DEF_Dist_btw_strings.
	private const float DEF_Top_Margin = 0.55f;
	private const float DEF_Dist_btw_strings = 0.24f;
	#endregion

	#region Skip button
	private static GameObject PSkipEmptyFillObj;
	private static GameObject PSkipEmptyFill2Obj;
	private static GameObject PSkipFullFillObj;
	private static GameObject PSkipFullFill2Obj;

	private static bool F_skip_filling = false;
	private static bool F_skip_full = false;

	private const float DEF_time_skip_normal_fill = 30f;
	private const float DEF_time_skip_fast_fill = 5f;
	#endregion

	#region References
	/// <summary>
	/// The template's rendered width at registration is the wrap limit of the help lines, and its
	/// depth the help window's depth.
	/// </summary>
	public static void SetReferenceTextTemplateMgHelp(GameObject obj)
	{
		PTextStrMgTableObj = new GameObject[] { obj };
		maxTextMgHelpWidth = obj.GetComponent<MeshRenderer>().bounds.size.x;
		mgHelpDepth = obj.transform.position.z;
	}

	public static void SetReferenceSkipEmptyFill(GameObject obj)
	{
		PSkipEmptyFillObj = obj;
	}

	public static void SetReferenceSkipEmptyFill2(GameObject obj)
	{
		PSkipEmptyFill2Obj = obj;
	}

	public static void SetReferenceSkipFullFill(GameObject obj)
	{
		PSkipFullFillObj = obj;
	}

	public static void SetReferenceSkipFullFill2(GameObject obj)
	{
		PSkipFullFill2Obj = obj;
	}
	#endregion

	#region Help
	/// <summary>
	/// Opens the help picture image_path (a Resources path) in the middle of the interface view
	/// with the minigame_help "text" of xml_tag wrapped on it, fading in. It counts as opened, and
	/// a click outside closes it, only once the fade has ended.
	/// </summary>
	public static void OpenMiniGameHelp(string image_path, string xml_tag)
	{
		if (F_mg_help_opened || F_mg_help_opening || F_mg_help_closing) return;

		string text = string.Empty;
		xml_processing.ReadTagFromXmlFile(En_typeXml.minigame_help, xml_tag);
		if (xml_processing.GetLastXmlOperState())
		{
			text = xml_processing.GetXmlAttrValue("text");
		}

		Camera cam = ManagerGlobaLFunc.PInterfaceCamera;
		Vector3 pos = cam.transform.position;
		pos.z = mgHelpDepth;

		PMgHelpBgObj = new GameObject("mg_help_bg");
		PMgHelpBgObj.layer = LayerMask.NameToLayer("Interface");
		SpriteRenderer spRend = PMgHelpBgObj.AddComponent<SpriteRenderer>();
		spRend.sprite = Resources.Load(image_path, typeof(Sprite)) as Sprite;
		PMgHelpBgObj.transform.position = pos;

		ManagerDialog.DestroyTextStrings(ListTextMgHelpStrings);
		pos.y += spRend.bounds.size.y / 2 - DEF_Top_Margin;
		pos.z -= 1f;
		ManagerDialog.WrapTextToStrings(PTextStrMgTableObj[0], text, maxTextMgHelpWidth, PMgHelpBgObj.transform, pos, DEF_Dist_btw_strings, ListTextMgHelpStrings);

		SetMgHelpAlpha(0);
		F_mg_help_opening = true;
		ManagerGlobaLFunc.SetMaskOpenedInterface(true, En_maskInterface.mghelp);
		ManagerDialog.CoroutineHost().StartCoroutine(FadeMgHelpProcess(true));
	}

	/// <summary>
	/// mouse_pos is in screen pixels; the test is against the picture's bounds.
	/// </summary>
	public static bool IfClickOnOpenMgHelp(Vector3 mouse_pos)
	{
		if (PMgHelpBgObj == null) return false;

		SpriteRenderer spRend = PMgHelpBgObj.GetComponent<SpriteRenderer>();
		Vector3 pos = ManagerGlobaLFunc.PInterfaceCamera.ScreenToWorldPoint(mouse_pos);
		pos.z = spRend.bounds.center.z;
		return spRend.bounds.Contains(pos);
	}

	/// <summary>
	/// Fades the help out; at the end it is destroyed and the scene's OnHelpMinigameClosed runs.
	/// </summary>
	public static void CloseMgHelp()
	{
		if (!F_mg_help_opened || F_mg_help_closing) return;

		F_mg_help_closing = true;
		ManagerDialog.CoroutineHost().StartCoroutine(FadeMgHelpProcess(false));
	}

	private static IEnumerator FadeMgHelpProcess(bool opening)
	{
		float startTime = Time.time;

		while (true)
		{
			float koef = Mathf.Min(1f, (Time.time - startTime) / DEF_time_mg_help_fade);
			// The window goes with its scene when the scene is left during the fade.
			if (PMgHelpBgObj == null) break;

			SetMgHelpAlpha(opening ? koef : 1 - koef);
			if (koef >= 1f) break;
			yield return null;
		}

		if (opening && PMgHelpBgObj != null)
		{
			F_mg_help_opening = false;
			F_mg_help_opened = true;
		}
		else
		{
			F_mg_help_opening = false;
			F_mg_help_opened = false;
			F_mg_help_closing = false;
			ManagerDialog.DestroyTextStrings(ListTextMgHelpStrings);
			if (PMgHelpBgObj != null)
			{
				Object.Destroy(PMgHelpBgObj);
			}
			PMgHelpBgObj = null;
			ManagerGlobaLFunc.SetMaskOpenedInterface(false, En_maskInterface.mghelp);

			if (!opening && ManagerGlobaLFunc.OnHelpMinigameClosedHandler != null)
			{
				ManagerGlobaLFunc.OnHelpMinigameClosedHandler();
			}
		}
	}

	private static void SetMgHelpAlpha(float alpha)
	{
		SpriteRenderer spRend = PMgHelpBgObj.GetComponent<SpriteRenderer>();
		Color col = spRend.color;
		col.a = alpha;
		spRend.color = col;

		foreach (GameObject obj in ListTextMgHelpStrings)
		{
			TextMesh tMesh = obj.GetComponent<TextMesh>();
			col = tMesh.color;
			col.a = alpha;
			tMesh.color = col;
		}
	}
	#endregion

	#region Skip button
	/// <summary>
	/// A press on the full button is the skip: the scene's onPressSkipMinigame(false) acts and
	/// answers how to fill again. Otherwise (at_start, or the button idle) the scene's
	/// onPressSkipMinigame(true) answers how the button fills. A press while it fills is ignored.
	/// </summary>
	public static void StartFillingMinigameSkip(bool at_start)
	{
		if (F_skip_filling || ManagerGlobaLFunc.PressingBtnSkipMinigameHandler == null) return;

		En_mg_skip_fill typeFill;
		if (!at_start && F_skip_full)
		{
			F_skip_full = false;
			typeFill = ManagerGlobaLFunc.PressingBtnSkipMinigameHandler(false);
		}
		else
		{
			F_skip_full = false;
			typeFill = ManagerGlobaLFunc.PressingBtnSkipMinigameHandler(true);
		}

		SetSkipFill(0);
		if (typeFill == En_mg_skip_fill.not_fill) return;

		float timeFill = (typeFill == En_mg_skip_fill.fast_fill) ? DEF_time_skip_fast_fill : DEF_time_skip_normal_fill;
		F_skip_filling = true;
		ManagerDialog.CoroutineHost().StartCoroutine(FillSkipProcess(timeFill));
	}

	private static IEnumerator FillSkipProcess(float time_fill)
	{
		float startTime = Time.time;

		while (true)
		{
			float koef = Mathf.Min(1f, (Time.time - startTime) / time_fill);
			SetSkipFill(koef);
			if (koef >= 1f) break;
			yield return null;
		}

		F_skip_filling = false;
		F_skip_full = true;
	}

	/// <summary>
	/// Two half discs turn into place over the empty ring: the first over the first half of the
	/// time, the second over the rest. 0 leaves both turned away by 180 degrees.
	/// </summary>
	private static void SetSkipFill(float koef)
	{
		float angle1 = 180f * (1f - Mathf.Min(1f, koef * 2f));
		float angle2 = 180f * (1f - Mathf.Max(0f, koef * 2f - 1f));

		if (PSkipFullFillObj != null) PSkipFullFillObj.transform.rotation = Quaternion.Euler(0, 0, angle1);
		if (PSkipFullFill2Obj != null) PSkipFullFill2Obj.transform.rotation = Quaternion.Euler(0, 0, angle2);
	}
	#endregion
}
