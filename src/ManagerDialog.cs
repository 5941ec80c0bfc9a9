using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Xml;

/// <summary>
/// Dialog phrases, rejection messages, the tutorial window's closing, titles with the sweep effect
/// and the end-of-minigame text. The windows it builds sit on the interface layer; its timed work
/// runs as coroutines of the interface camera, which lives through every scene.
/// </summary>
public static class ManagerDialog
{
	#region Dialog
	public static string NextDlgTagToOpen = null;
	public static bool F_opening = false;
	public static bool F_opened = false;
	public static bool F_closing = false;
	public static float DEF_IdleTime_Change_DlgPhraze = 5f;
	public static List<GameObject> ListTextDlgStrings = new List<GameObject>();
	public static GameObject PDialogFrameObj;
	public static GameObject PDialogGlowFrameObj;
	public static GameObject PDialogPictPersonObj;

	private static GameObject PTextDialogTemplateObj;
	private static float maxTextDlgWidth;
	private static string curDlgTag = null;

	// The except_dialog lock puts its trigger at depth 51, right behind the dialog.
	private const float DEF_Dlg_Depth = 50f;
	private const float DEF_Dlg_Margin = 0.3f;
	private const float DEF_Dist_btw_strings = 0.27f;
	#endregion

	#region Rejection
	public static List<GameObject> ListTextRejectStrings = new List<GameObject>();
	public static GameObject PRejectBgObj;
	public static bool F_opening_reject = false;
	private static bool F_closing_reject = false;
	private const float DEF_Reject_Depth = 45f;
	#endregion

	private static GameObject PObjBgTutor;

	#region Title with effect
	public static GameObject PTextStringEffectObj;
	public static string BufTitleWithEffect = string.Empty;
	private static GameObject PBegunokEffectObj;
	private static GameObject PFrameEffectTitleObj;
	#endregion

	#region End of minigame
	public static Text3dEndOfMgClass PText3dEndOfMgClass;
	public static string[] BufEndOfMgWithEffect = new string[0];
	public static float timeShowNextLetter_exel = 0.05f;
	public static float wait_show_time_exel = 1.4f;
	public static bool b_show_blink_stars_exel = true;
	public static string tagNameShowEndOfMg = string.Empty;
	public static GameObject PFrameEndOfMgObj;
	public static GameObject PParticleFrameEndOfMgObj;
	public static GameObject PParticleMoveEndOfMgObj;
	// Raised by each show and each fast close, so a finished wait only reports its own show.
	private static int numShowEndOfMg = 0;
	#endregion

	#region References
	/// <summary>
	/// The template's rendered width at registration is the wrap limit of every dialog and rejection
	/// line.
	/// </summary>
	public static void SetReferenceTextDialog(GameObject obj)
	{
		PTextDialogTemplateObj = obj;
		maxTextDlgWidth = obj.GetComponent<MeshRenderer>().bounds.size.x;
	}

	public static void SetReferenceObjBgTutor(GameObject obj)
	{
		PObjBgTutor = obj;
	}

	public static void SetReferenceBegunokEffect(GameObject obj)
	{
		PBegunokEffectObj = obj;
	}

	public static void SetReferenceFrameEffectTitle(GameObject obj)
	{
		PFrameEffectTitleObj = obj;
	}

	public static void SetReferenceText3dEndOfMg(GameObject obj)
	{
		PText3dEndOfMgClass = obj.GetComponent<Text3dEndOfMgClass>();
	}

	public static void SetReferenceParticleFrameEndOfMg(GameObject obj)
	{
		PParticleFrameEndOfMgObj = obj;
	}

	public static void SetReferenceParticleMoveEndOfMg(GameObject obj)
	{
		PParticleMoveEndOfMgObj = obj;
	}
	#endregion

	#region Dialog
	/// <summary>
	/// An empty tag closes the open dialog. The first tag builds the window and plays its opening;
	/// a tag given while the window is idle starts the glow, whose middle calls back here to put
	/// the phrase in.
	/// </summary>
	public static void OpenDialog(string tag_name)
	{
		if (F_closing) return;

		if (string.IsNullOrEmpty(tag_name))
		{
			if (PDialogFrameObj != null)
			{
				CloseDialog();
			}
			return;
		}

		if (PDialogFrameObj == null)
		{
			CreateDialogObjects();
			F_opened = false;
			F_opening = true;
			curDlgTag = null;
			ShowPhraze(tag_name);

			ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.except_dialog);
			ManagerGlobaLFunc.SetMaskOpenedInterface(true, En_maskInterface.dialog);
			if (ManagerGlobaLFunc.PauseControlGamePlayHandler != null)
			{
				ManagerGlobaLFunc.PauseControlGamePlayHandler(true);
			}

			PDialogFrameObj.GetComponent<Animator>().SetTrigger("F_start_open");
		}
		else if (F_opened)
		{
			F_opened = false;
			F_opening = true;
			NextDlgTagToOpen = tag_name;
			CancelChangePhrazeDlg();
			PDialogGlowFrameObj.GetComponent<Animator>().SetTrigger("F_start_glow");
		}
		else if (F_opening)
		{
			ShowPhraze(tag_name);
		}
	}

	/// <summary>
	/// The phrase is the tag's "text"; "person" picks the portrait and "next" the phrase that
	/// follows, none meaning this is the last one.
	/// </summary>
	private static void ShowPhraze(string tag_name)
	{
		string text = string.Empty;
		string person = string.Empty;
		string old_tag = curDlgTag;

		NextDlgTagToOpen = null;
		xml_processing.ReadTagFromXmlFile(En_typeXml.dialog, tag_name);
		if (xml_processing.GetLastXmlOperState())
		{
			XmlAttributeCollection attrs = xml_processing.GetXmlTagAttributes();
			text = GetAttr(attrs, "text");
			person = GetAttr(attrs, "person");
			string next = GetAttr(attrs, "next");
			if (next.Length != 0)
			{
				NextDlgTagToOpen = next;
			}
		}
		curDlgTag = tag_name;

		Bounds frameBounds = PDialogFrameObj.GetComponent<SpriteRenderer>().bounds;

		string path = UserDefinedClass.GetPersonPathImageForDialog(person);
		SpriteRenderer spPerson = PDialogPictPersonObj.GetComponent<SpriteRenderer>();
		spPerson.sprite = (path.Length != 0) ? Resources.Load(path, typeof(Sprite)) as Sprite : null;
		// The portrait stands at the frame's left edge, the text block at its right edge.
		Vector3 pos = PDialogPictPersonObj.transform.position;
		pos.x = frameBounds.min.x + spPerson.bounds.extents.x + DEF_Dlg_Margin;
		pos.y = frameBounds.center.y;
		PDialogPictPersonObj.transform.position = pos;

		DestroyTextStrings(ListTextDlgStrings);
		pos = new Vector3(frameBounds.max.x - maxTextDlgWidth - DEF_Dlg_Margin, frameBounds.max.y - DEF_Dlg_Margin, DEF_Dlg_Depth - 1f);
		WrapTextToStrings(PTextDialogTemplateObj, text, maxTextDlgWidth, PDialogFrameObj.transform, pos, DEF_Dist_btw_strings, ListTextDlgStrings);

		if (old_tag != null && ManagerGlobaLFunc.DialogPhrazeChangedHandler != null)
		{
			ManagerGlobaLFunc.DialogPhrazeChangedHandler(old_tag);
		}
	}

	/// <summary>
	/// Frame with portrait and glow below the middle of the interface view; the frame's opening
	/// ends in OnEndOpen, the glow's middle and end in OnCenterGlow and OnEndGlow.
	/// </summary>
	private static void CreateDialogObjects()
	{
		Camera cam = ManagerGlobaLFunc.PInterfaceCamera;
		int layer = LayerMask.NameToLayer("Interface");

		Vector3 pos = cam.transform.position;
		pos.y -= cam.orthographicSize * 0.6f;
		pos.z = DEF_Dlg_Depth;

		PDialogFrameObj = NewSpriteObject("dialog_frame", "Images/Interface/Dialog/dlg_frame", layer, pos, null);
		PDialogFrameObj.AddComponent<Animator>().runtimeAnimatorController =
			Resources.Load("Animations/Persist/Dialog/dlg_frame", typeof(RuntimeAnimatorController)) as RuntimeAnimatorController;
		PDialogFrameObj.AddComponent<dialog_frame_class>();

		pos.z = DEF_Dlg_Depth - 0.5f;
		PDialogPictPersonObj = NewSpriteObject("dialog_person", null, layer, pos, PDialogFrameObj.transform);

		pos.z = DEF_Dlg_Depth - 2f;
		PDialogGlowFrameObj = NewSpriteObject("dialog_glow", "Images/Interface/Dialog/dlg_glow", layer, pos, PDialogFrameObj.transform);
		PDialogGlowFrameObj.AddComponent<Animator>().runtimeAnimatorController =
			Resources.Load("Animations/Persist/Dialog/dlg_glow", typeof(RuntimeAnimatorController)) as RuntimeAnimatorController;
		PDialogGlowFrameObj.AddComponent<dialog_glow_class>();
	}

	/// <summary>
	/// The frame fades and destroys the window; input and the game play are freed at once.
	/// </summary>
	private static void CloseDialog()
	{
		F_closing = true;
		F_opened = false;
		F_opening = false;
		NextDlgTagToOpen = null;
		curDlgTag = null;
		CancelChangePhrazeDlg();

		ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.except_dialog);
		if (ManagerGlobaLFunc.PauseControlGamePlayHandler != null)
		{
			ManagerGlobaLFunc.PauseControlGamePlayHandler(false);
		}

		PDialogFrameObj.GetComponent<dialog_frame_class>().StartCloseDialog();
	}

	// A click moves on before the idle time is up, so the pending automatic change is dropped.
	private static void CancelChangePhrazeDlg()
	{
		PDialogFrameObj.GetComponent<dialog_frame_class>().CancelInvoke("InvokeChangePhrazeDlg");
		PDialogGlowFrameObj.GetComponent<dialog_glow_class>().CancelInvoke("InvokeChangePhrazeDlg");
	}
	#endregion

	#region Rejection
	/// <summary>
	/// Shows the rejection text at the pointer and closes it after time_show seconds. An empty or
	/// missing text shows nothing; a rejection still open is replaced.
	/// </summary>
	public static void OpenRejection(string tag_name, float time_show)
	{
		string text = ReadXmlAttr(En_typeXml.rejection, tag_name, "text");
		if (text.Length == 0) return;

		DestroyTextStrings(ListTextRejectStrings);
		if (PRejectBgObj != null)
		{
			Object.Destroy(PRejectBgObj);
		}

		Vector3 pos = ManagerGlobaLFunc.PInterfaceCamera.ScreenToWorldPoint(Input.mousePosition);
		pos.z = DEF_Reject_Depth;

		PRejectBgObj = NewSpriteObject("bg_reject", "Images/Interface/Dialog/bg_reject", LayerMask.NameToLayer("Interface"), pos, null);
		bg_reject_class bgReject = PRejectBgObj.AddComponent<bg_reject_class>();

		pos.x -= maxTextDlgWidth / 2;
		pos.z -= 1f;
		WrapTextToStrings(PTextDialogTemplateObj, text, maxTextDlgWidth, PRejectBgObj.transform, pos, DEF_Dist_btw_strings, ListTextRejectStrings);

		F_closing_reject = false;
		// The click that made the rejection must not close it in the same frame.
		bgReject.DelayOneFrameForOpen();
		bgReject.Invoke("InvokeCloseReject", time_show);
	}

	public static void OnClickCloseRejection()
	{
		if (!F_opening_reject)
		{
			CloseRejection();
		}
	}

	public static void CloseRejection()
	{
		if (PRejectBgObj == null || F_closing_reject) return;

		F_closing_reject = true;
		bg_reject_class bgReject = PRejectBgObj.GetComponent<bg_reject_class>();
		bgReject.CancelInvoke("InvokeCloseReject");
		bgReject.StartCloseReject();
	}
	#endregion

	#region Tutorial
	/// <summary>
	/// btn_name ("Ok", "Cancel", "Close" or empty) reaches OnTutorialClosedHandler after the fade.
	/// A hidden window is left alone.
	/// </summary>
	public static void CloseTutorial(string btn_name)
	{
		if (PObjBgTutor != null && PObjBgTutor.activeSelf)
		{
			PObjBgTutor.GetComponent<bg_tutorial_class>().StartCloseTutorial(btn_name);
		}
	}

	public static void FastCloseTutorial()
	{
		if (PObjBgTutor != null && PObjBgTutor.activeSelf)
		{
			PObjBgTutor.GetComponent<bg_tutorial_class>().FastCloseTutorial();
		}
	}
	#endregion

	#region Title with effect
	/// <summary>
	/// Shows text, or the scene_names "name" of xml_tag when text is empty, in the title frame at
	/// pos; the sweep sprite crosses it from left to right and lights the letters up.
	/// </summary>
	public static void ShowTitleWithEffect(string text, string xml_tag, Vector3 pos, string layer_name)
	{
		CloseTitleWithEffect();

		if (string.IsNullOrEmpty(text))
		{
			text = ReadXmlAttr(En_typeXml.scene_name, xml_tag, "name");
		}
		if (text.Length == 0) return;

		BufTitleWithEffect = text;
		int layer = LayerMask.NameToLayer(layer_name);

		pos.y += 0.3f;
		pos.z = PFrameEffectTitleObj.transform.position.z;
		PFrameEffectTitleObj.layer = layer;
		PFrameEffectTitleObj.transform.position = pos;
		PFrameEffectTitleObj.SetActive(true);

		PTextStringEffectObj = MakeTextCopy(PTextDialogTemplateObj);
		PTextStringEffectObj.name = "title_effect_text";
		PTextStringEffectObj.layer = layer;
		PTextStringEffectObj.transform.position = new Vector3(pos.x, pos.y, pos.z - 1f);
		PTextStringEffectObj.transform.parent = PFrameEffectTitleObj.transform;

		// The whole title is measured once, then cleared for the sweep to reveal.
		TextMesh tMesh = PTextStringEffectObj.GetComponent<TextMesh>();
		tMesh.richText = true;
		tMesh.text = "<b><i>" + text + "</i></b>";
		Bounds textBounds = PTextStringEffectObj.GetComponent<MeshRenderer>().bounds;
		tMesh.text = string.Empty;

		PBegunokEffectObj.layer = layer;
		PBegunokEffectObj.transform.parent = PFrameEffectTitleObj.transform;
		PBegunokEffectObj.SetActive(true);
		float halfBegunok = PBegunokEffectObj.GetComponent<SpriteRenderer>().bounds.extents.x;
		PBegunokEffectObj.transform.position = new Vector3(textBounds.min.x - halfBegunok, textBounds.center.y, pos.z - 2f);
		PBegunokEffectObj.GetComponent<eff_begunok_class>().StartMoveBegunok(textBounds.size.x + 2 * halfBegunok);
	}

	public static void CloseTitleWithEffect()
	{
		if (PBegunokEffectObj != null && PBegunokEffectObj.activeSelf)
		{
			PBegunokEffectObj.SendMessage("OnEndDisappear");
		}

		if (PFrameEffectTitleObj != null && PFrameEffectTitleObj.activeSelf)
		{
			PFrameEffectTitleObj.GetComponent<Animator>().SetTrigger("F_start_disappear");
		}

		if (PTextStringEffectObj != null)
		{
			PTextStringEffectObj.transform.parent = null;
			Object.Destroy(PTextStringEffectObj);
		}
		PTextStringEffectObj = null;
	}
	#endregion

	#region End of minigame
	/// <summary>
	/// Shows the messages "text" of xml_tag at pos letter by letter (one every time_letter
	/// seconds) with a particle running along it, holds it wait_time seconds, blinks stars when
	/// asked and, once it has closed, hands the text to the scene's OnEndShowTitleEndMinigame.
	/// frame_obj is the frame to fade with it; null takes the title frame.
	/// </summary>
	public static void ShowEndOfMinigameWithEffect(GameObject frame_obj, string xml_tag, Vector3 pos, float time_letter = 0.05f, float wait_time = 1.4f, bool blink_stars = true)
	{
		if (IsActiveEndOfMinigameWithEffect())
		{
			CloseFastEndOfMinigameWithEffect();
		}

		string text = ReadXmlAttr(En_typeXml.messages, xml_tag, "text");
		if (text.Length == 0) return;

		BufEndOfMgWithEffect = new string[text.Length];
		for (int i = 0; i < text.Length; i++)
		{
			BufEndOfMgWithEffect[i] = text[i].ToString();
		}
		timeShowNextLetter_exel = time_letter;
		wait_show_time_exel = wait_time;
		b_show_blink_stars_exel = blink_stars;
		tagNameShowEndOfMg = xml_tag;

		PFrameEndOfMgObj = (frame_obj != null) ? frame_obj : PFrameEffectTitleObj;
		PFrameEndOfMgObj.transform.position = new Vector3(pos.x, pos.y, pos.z + 1f);
		PFrameEndOfMgObj.SetActive(true);

		GameObject textObj = PText3dEndOfMgClass.gameObject;
		textObj.transform.position = pos;
		textObj.transform.localScale = Vector3.one;
		textObj.SetActive(true);
		MeshRenderer meshRend = textObj.GetComponent<MeshRenderer>();
		meshRend.enabled = true;
		TextMesh tMesh = textObj.GetComponent<TextMesh>();
		tMesh.text = "<b><i>" + text + "</i></b>";
		Bounds textBounds = meshRend.bounds;
		tMesh.text = string.Empty;

		// The particle runs from the first letter to the last while they appear.
		Vector3 target = new Vector3(textBounds.max.x, textBounds.center.y, pos.z - 1f);
		PParticleMoveEndOfMgObj.transform.position = new Vector3(textBounds.min.x, textBounds.center.y, pos.z - 1f);
		PParticleMoveEndOfMgObj.SetActive(true);
		PParticleMoveEndOfMgObj.GetComponent<ParticleSystem>().Play();
		PParticleFrameEndOfMgObj.transform.position = new Vector3(pos.x, pos.y, pos.z - 1f);

		float speed = textBounds.size.x / (text.Length * time_letter);
		ManagerSound.PscriptSoundCtrl.DelayedStartEffectEndOfMinigame(speed, target);

		numShowEndOfMg++;
		CoroutineHost().StartCoroutine(WaitEndOfMinigameProcess(numShowEndOfMg, text));
	}

	private static IEnumerator WaitEndOfMinigameProcess(int num_show, string text)
	{
		// Text3dEndOfMgClass hides its object when its closing ends.
		while (num_show == numShowEndOfMg && PText3dEndOfMgClass.gameObject.activeSelf)
		{
			yield return null;
		}

		if (num_show == numShowEndOfMg && ManagerGlobaLFunc.OnEndShowTitleEndMinigameHandler != null)
		{
			ManagerGlobaLFunc.OnEndShowTitleEndMinigameHandler(text);
		}
	}

	public static bool IsActiveEndOfMinigameWithEffect()
	{
		return PText3dEndOfMgClass != null && PText3dEndOfMgClass.gameObject.activeSelf;
	}

	/// <summary>
	/// Hides the text, particles and frame at once; no end handler is called.
	/// </summary>
	public static void CloseFastEndOfMinigameWithEffect()
	{
		numShowEndOfMg++;

		if (PText3dEndOfMgClass != null)
		{
			PText3dEndOfMgClass.StopAllCoroutines();
			PText3dEndOfMgClass.CancelInvoke("EndWaitShow");
			PText3dEndOfMgClass.gameObject.SetActive(false);
			PText3dEndOfMgClass.transform.localScale = Vector3.one;
		}
		if (PParticleMoveEndOfMgObj != null) PParticleMoveEndOfMgObj.SetActive(false);
		if (PParticleFrameEndOfMgObj != null) PParticleFrameEndOfMgObj.SetActive(false);
		if (PFrameEndOfMgObj != null) PFrameEndOfMgObj.SetActive(false);
	}
	#endregion

	#region Common
	private static string GetAttr(XmlAttributeCollection attrs, string name)
	{
		XmlNode node = attrs.GetNamedItem(name);
		return (node != null) ? node.Value : string.Empty;
	}

	private static string ReadXmlAttr(En_typeXml xml_type, string tag_name, string attr_name)
	{
		xml_processing.ReadTagFromXmlFile(xml_type, tag_name);
		if (!xml_processing.GetLastXmlOperState()) return string.Empty;
		return GetAttr(xml_processing.GetXmlTagAttributes(), attr_name);
	}

	private static GameObject NewSpriteObject(string name, string sprite_path, int layer, Vector3 pos, Transform parent)
	{
		GameObject obj = new GameObject(name);
		obj.layer = layer;
		SpriteRenderer spRend = obj.AddComponent<SpriteRenderer>();
		if (sprite_path != null)
		{
			spRend.sprite = Resources.Load(sprite_path, typeof(Sprite)) as Sprite;
		}
		obj.transform.position = pos;
		obj.transform.parent = parent;
		return obj;
	}

	/// <summary>
	/// The copy loses the template's registering script, which would otherwise take the copy for
	/// the template and hide it.
	/// </summary>
	internal static GameObject MakeTextCopy(GameObject template)
	{
		GameObject obj = (GameObject)Object.Instantiate(template);

		dlg_text_template_class dlgScript = obj.GetComponent<dlg_text_template_class>();
		if (dlgScript != null) Object.DestroyImmediate(dlgScript);
		text_template_mg_help_class mgScript = obj.GetComponent<text_template_mg_help_class>();
		if (mgScript != null) Object.DestroyImmediate(mgScript);

		obj.SetActive(true);
		obj.GetComponent<TextMesh>().text = string.Empty;
		return obj;
	}

	/// <summary>
	/// Splits the text on spaces into lines no wider than max_width, each line a template copy
	/// dist below the previous one, under parent. A word wider than the limit gets a line alone.
	/// </summary>
	internal static void WrapTextToStrings(GameObject template, string text, float max_width, Transform parent, Vector3 first_pos, float dist, List<GameObject> list)
	{
		string[] words = text.Split(' ');
		int nWord = 0;

		while (nWord < words.Length)
		{
			GameObject obj = MakeTextCopy(template);
			obj.name = "text_str_" + (list.Count + 1).ToString() + "_" + parent.name;
			obj.layer = parent.gameObject.layer;

			Vector3 pos = first_pos;
			pos.y -= list.Count * dist;
			obj.transform.position = pos;
			obj.transform.parent = parent;
			list.Add(obj);

			TextMesh tMesh = obj.GetComponent<TextMesh>();
			MeshRenderer meshRend = obj.GetComponent<MeshRenderer>();
			string line = words[nWord++];
			tMesh.text = line;

			while (nWord < words.Length)
			{
				tMesh.text = line + " " + words[nWord];
				if (meshRend.bounds.size.x > max_width)
				{
					tMesh.text = line;
					break;
				}
				line = tMesh.text;
				nWord++;
			}
		}
	}

	internal static void DestroyTextStrings(List<GameObject> list)
	{
		while (list.Count > 0)
		{
			GameObject obj = list[0];
			list.RemoveAt(0);
			if (obj != null)
			{
				obj.transform.parent = null;
				Object.Destroy(obj);
			}
		}
	}

	internal static MonoBehaviour CoroutineHost()
	{
		return ManagerGlobaLFunc.PInterfaceCamera.GetComponent<interface_camera>();
	}
	#endregion
}
