using UnityEngine;
using System.Collections.Generic;
using System.Xml;

/// <summary>
/// The diary. Its objects register here from their Start. The pages are the tags of
/// UserDefinedClass.ArrTagPageDiary found in the diary XML; page N shows the words of its "left" and
/// "right" attributes on the two halves of the spread, numbered 2N+1 and 2N+2. The two page objects
/// take turns: the one in view shows the current page, the other is filled with the next one and
/// slides in when an arrow or the slider turns the page.
/// </summary>
public static class ManagerDiary
{
	public static bool F_diary_opened = false;
	public static bool F_diary_opening = false;
	public static bool F_diary_closing = false;
	public static bool F_diary_closed = true;
	public static bool F_diary_sliding = false;

	// the diary objects now shown; bg_diary_class hides them when the diary has closed
	public static List<GameObject> ListVisibleOpenedObjects = new List<GameObject>();

	const float DEF_Dist_btw_strings = 0.27f;
	const float DEF_Max_Width_String = 3.0f;

	static GameObject PBgDiary1, PBgDiary2, PSlider, PPointerSlider, PBgDescSlider, PTextDescSlider;
	static GameObject PRowTextPage1, PLeftArrow, PRightArrow;
	// index 0 - the objects of ParentDiary_page1, index 1 - those of the second page object
	static GameObject[] PParentDiary = new GameObject[2];
	static GameObject[] PPict = new GameObject[2];
	static GameObject[] PPageLNumber = new GameObject[2];
	static GameObject[] PPageRNumber = new GameObject[2];
	static List<GameObject>[] ListRowsText = new List<GameObject>[] { new List<GameObject>(), new List<GameObject>() };

	static List<string> ListTagPages = new List<string>();
	static int CurPage = 0;
	static int CurSlot = 0;

	#region References
	public static void SetReferenceBgDiary1(GameObject gObj) { PBgDiary1 = gObj; }
	public static void SetReferenceBgDiary2(GameObject gObj) { PBgDiary2 = gObj; }
	public static void SetReferenceParentDiary1(GameObject gObj) { PParentDiary[0] = gObj; }
	public static void SetReferenceParentDiary2(GameObject gObj) { PParentDiary[1] = gObj; }
	public static void SetReferencePict1(GameObject gObj) { PPict[0] = gObj; }
	public static void SetReferencePict2(GameObject gObj) { PPict[1] = gObj; }
	public static void SetReferencePage1LNumber(GameObject gObj) { PPageLNumber[0] = gObj; }
	public static void SetReferencePage1RNumber(GameObject gObj) { PPageRNumber[0] = gObj; }
	public static void SetReferencePage2LNumber(GameObject gObj) { PPageLNumber[1] = gObj; }
	public static void SetReferencePage2RNumber(GameObject gObj) { PPageRNumber[1] = gObj; }
	public static void SetReferenceTextDescSlider(GameObject gObj) { PTextDescSlider = gObj; }
	// the template of a row of page text, placed on the left half of ParentDiary_page1
	public static void SetReferenceRowTextPage1(GameObject gObj) { PRowTextPage1 = gObj; }
	public static void SetReferenceSlider(GameObject gObj) { PSlider = gObj; }
	public static void SetReferencePointerSlider(GameObject gObj) { PPointerSlider = gObj; }
	public static void SetReferenceBgDescSlider(GameObject gObj) { PBgDescSlider = gObj; }
	public static void SetReferenceLeftArrow(GameObject gObj) { PLeftArrow = gObj; }
	public static void SetReferenceRightArrow(GameObject gObj) { PRightArrow = gObj; }
	#endregion

	/// <summary>
	/// Takes the pages of the current player: the tags found in the diary XML, and the page the diary
	/// was left open at (CDiaryNumPages, counted from 1; empty gives the first page).
	/// </summary>
	public static void ReloadDiary()
	{
		ListTagPages.Clear();
		foreach (string tag in UserDefinedClass.ArrTagPageDiary)
		{
			xml_processing.ReadTagFromXmlFile(En_typeXml.diary, tag);
			if (xml_processing.GetLastXmlOperState())
			{
				ListTagPages.Add(tag);
			}
		}

		int num;
		if (!int.TryParse(ManagerGlobaLFunc.PStrCurThrowScenes.CDiaryNumPages, out num))
		{
			num = 1;
		}
		CurPage = Mathf.Max(0, Mathf.Min(num, ListTagPages.Count) - 1);
	}

	/// <summary>
	/// Shows the diary at the current page; the fade of BgDiary1 ends in its OnEndOfAlphaToOne, which
	/// swaps the full lock for except_diary and marks the diary opened.
	/// </summary>
	public static void OpenDiary()
	{
		if (!F_diary_closed || !ManagerGlobaLFunc.CanOpenInterface(En_maskInterface.diary))
			return;

		F_diary_closed = false;
		F_diary_opening = true;
		ManagerGlobaLFunc.SetMaskOpenedInterface(true, En_maskInterface.diary);
		ManagerGlobaLFunc.PDiaryCamera.enabled = true;
		ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.full);

		ShowObj(PBgDiary1, true);
		ShowObj(PBgDiary2, true);
		ShowObj(PSlider, true);
		if (ListTagPages.Count != 0)
		{
			FillPage(CurSlot, CurPage);
			ShowObj(PPointerSlider, true);
			UpdateSliderPointer();
		}
		UpdateArrows();

		StartAlphaAnim("F_start_alpha_to_one");
	}

	/// <summary>
	/// Fades the diary out; BgDiary1's OnEndOfAlphaToZero then hides its objects and reports the close.
	/// </summary>
	public static void CloseDiary()
	{
		if (!F_diary_opened || F_diary_closing)
			return;

		F_diary_closing = true;
		ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.except_diary);
		ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.full);

		foreach (GameObject gObj in ListVisibleOpenedObjects)
		{
			string_text_diary_class PText = gObj.GetComponent<string_text_diary_class>();
			if (PText != null)
			{
				PText.StartToAlphaZero();
			}
		}
		StartAlphaAnim("F_start_alpha_to_zero");
	}

	/// <summary>
	/// True when the screen point falls on one of the diary objects shown.
	/// </summary>
	public static bool IfClickOnOpenDiary(Vector3 mousePos)
	{
		Vector3 V3Pos = ManagerGlobaLFunc.PDiaryCamera.ScreenToWorldPoint(mousePos);
		foreach (GameObject gObj in ListVisibleOpenedObjects)
		{
			Renderer PRend = gObj.GetComponent<Renderer>();
			if (PRend != null && gObj.activeInHierarchy)
			{
				V3Pos.z = PRend.bounds.center.z;
				if (PRend.bounds.Contains(V3Pos))
				{
					return true;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// true - the next page (the right arrow), false - the previous one.
	/// </summary>
	public static void SlideDiary(bool bRight)
	{
		int page = bRight ? CurPage + 1 : CurPage - 1;
		if (!F_diary_opened || F_diary_closing || F_diary_sliding || page < 0 || page >= ListTagPages.Count)
			return;

		SlideToPage(page);
	}

	/// <summary>
	/// Over the slider the label shows the number of the page under the mouse; a click turns to it.
	/// </summary>
	public static void AnalysMouseOverSlider(bool bOver, bool bClick)
	{
		if (!bOver || ListTagPages.Count == 0)
		{
			ShowObj(PBgDescSlider, false);
			ShowObj(PTextDescSlider, false);
			return;
		}

		Bounds BSlider = PSlider.GetComponent<Renderer>().bounds;
		Vector3 V3Mouse = ManagerGlobaLFunc.PDiaryCamera.ScreenToWorldPoint(Input.mousePosition);
		int page = (int)((V3Mouse.x - BSlider.min.x) / BSlider.size.x * ListTagPages.Count);
		page = Mathf.Max(0, Mathf.Min(page, ListTagPages.Count - 1));

		Vector3 V3Pos = PBgDescSlider.GetComponent<label_bg_slider_diary_class>().initial_position;
		V3Pos.x = V3Mouse.x;
		PBgDescSlider.transform.position = V3Pos;
		ShowObj(PBgDescSlider, true);

		V3Pos = PTextDescSlider.GetComponent<string_text_diary_class>().initial_position;
		V3Pos.x = V3Mouse.x;
		PTextDescSlider.transform.position = V3Pos;
		PTextDescSlider.GetComponent<TextMesh>().text = (page + 1).ToString();
		if (!PTextDescSlider.activeSelf)
		{
			ShowObj(PTextDescSlider, true);
			PTextDescSlider.GetComponent<string_text_diary_class>().StartToAlphaOne();
		}

		if (bClick && page != CurPage && !F_diary_sliding && !F_diary_closing)
		{
			SlideToPage(page);
		}
	}

	/// <summary>
	/// End of a slide: the page object that went out of view (1 or 2) is hidden with its text.
	/// </summary>
	public static void DeactivatePageAfterSlide(int numPage)
	{
		int slot = numPage - 1;
		ClearRowsText(slot);
		ShowObj(PPageLNumber[slot], false);
		ShowObj(PPageRNumber[slot], false);
		ShowObj(PPict[slot], false);
		ShowObj(PParentDiary[slot], false);
		UpdateArrows();
	}

	/// <summary>
	/// Puts the pointer over the part of the slider that stands for the current page.
	/// </summary>
	public static void UpdateSliderPointer()
	{
		if (ListTagPages.Count == 0)
			return;

		Bounds BSlider = PSlider.GetComponent<Renderer>().bounds;
		Vector3 V3Pos = PPointerSlider.GetComponent<pointer_slider_diary_class>().initial_position;
		V3Pos.x = BSlider.min.x + BSlider.size.x * (CurPage + 0.5f) / ListTagPages.Count;
		PPointerSlider.transform.position = V3Pos;
	}

	public static void DisableAllTextString()
	{
		for (int slot = 0; slot < 2; slot++)
		{
			ClearRowsText(slot);
			ShowObj(PPageLNumber[slot], false);
			ShowObj(PPageRNumber[slot], false);
		}
		ShowObj(PTextDescSlider, false);
	}

	static void SlideToPage(int page)
	{
		bool bNext = page > CurPage;
		int slotOut = CurSlot;

		F_diary_sliding = true;
		// parent_diary_page_class's slide end of the outgoing page lifts it
		ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.full);

		CurSlot = 1 - CurSlot;
		CurPage = page;
		ManagerGlobaLFunc.PStrCurThrowScenes.CDiaryNumPages = (CurPage + 1).ToString();
		FillPage(CurSlot, CurPage);

		PPageLNumber[slotOut].GetComponent<string_text_diary_class>().StartToAlphaZero();
		PPageRNumber[slotOut].GetComponent<string_text_diary_class>().StartToAlphaZero();

		// the next page comes in from the right and pushes the current one out to the left
		PParentDiary[slotOut].GetComponent<parent_diary_page_class>().StartAnimOneFrameDelay(bNext ? "F_start_slide_left" : "F_start_slide_right");
		PParentDiary[CurSlot].GetComponent<parent_diary_page_class>().StartAnimOneFrameDelay(bNext ? "F_start_slide_left_from_right" : "F_start_slide_right_from_left");
	}

	/// <summary>
	/// Shows page object slot with the numbers and the text of the page.
	/// </summary>
	static void FillPage(int slot, int page)
	{
		ShowObj(PParentDiary[slot], true);
		ShowObj(PPict[slot], true);
		SetPageNumber(PPageLNumber[slot], 2 * page + 1);
		SetPageNumber(PPageRNumber[slot], 2 * page + 2);

		ClearRowsText(slot);
		xml_processing.ReadTagFromXmlFile(En_typeXml.diary, ListTagPages[page]);
		XmlAttributeCollection PAttrCollect = xml_processing.GetXmlTagAttributes();

		// rows keep the template's place on the page; the right half lies as far from the left as
		// the right page number from the left one
		Vector3 V3Pos = PParentDiary[slot].transform.position +
			(PRowTextPage1.GetComponent<string_text_diary_class>().initial_position - PParentDiary[0].GetComponent<parent_diary_page_class>().initial_position);
		MakeRowsText(slot, PAttrCollect.GetNamedItem("left"), V3Pos);
		V3Pos.x += PPageRNumber[0].GetComponent<string_text_diary_class>().initial_position.x -
			PPageLNumber[0].GetComponent<string_text_diary_class>().initial_position.x;
		MakeRowsText(slot, PAttrCollect.GetNamedItem("right"), V3Pos);
	}

	static void SetPageNumber(GameObject gObj, int num)
	{
		gObj.GetComponent<TextMesh>().text = num.ToString();
		ShowObj(gObj, true);
		gObj.GetComponent<string_text_diary_class>().StartToAlphaOne();
	}

	/// <summary>
	/// Lays the words out in rows no wider than DEF_Max_Width_String, one under another; a word wider
	/// than that takes a row of its own.
	/// </summary>
	static void MakeRowsText(int slot, XmlNode NodeText, Vector3 V3Pos)
	{
		if (NodeText == null)
			return;

		string[] arWords = NodeText.Value.Split(new char[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries);
		GameObject gObjRow = null;
		TextMesh TxtMes = null;
		string strText = string.Empty;
		foreach (string word in arWords)
		{
			if (gObjRow != null)
			{
				TxtMes.text = strText + " " + word;
				if (gObjRow.GetComponent<MeshRenderer>().bounds.size.x <= DEF_Max_Width_String)
				{
					strText = TxtMes.text;
					continue;
				}
				TxtMes.text = strText;
				V3Pos.y -= DEF_Dist_btw_strings;
			}

			gObjRow = (GameObject)Object.Instantiate(PRowTextPage1);
			// the copy is a plain row: its own script would register it as the template again
			Object.DestroyImmediate(gObjRow.GetComponent<string_text_diary_class>());
			gObjRow.name = "RowTextDiary_" + (slot + 1).ToString() + "_" + (ListRowsText[slot].Count + 1).ToString();
			gObjRow.transform.position = V3Pos;
			gObjRow.transform.parent = PParentDiary[slot].transform;
			TxtMes = gObjRow.GetComponent<TextMesh>();
			Color ccolor = TxtMes.color;
			ccolor.a = 1.0f;
			TxtMes.color = ccolor;
			TxtMes.text = word;
			strText = word;
			gObjRow.SetActive(true);
			ListRowsText[slot].Add(gObjRow);
		}
	}

	static void ClearRowsText(int slot)
	{
		foreach (GameObject gObj in ListRowsText[slot])
		{
			if (gObj != null)
			{
				gObj.transform.parent = null;
				Object.DestroyImmediate(gObj);
			}
		}
		ListRowsText[slot].Clear();
	}

	static void UpdateArrows()
	{
		ShowObj(PLeftArrow, CurPage > 0 && ListTagPages.Count != 0);
		ShowObj(PRightArrow, CurPage < ListTagPages.Count - 1);
	}

	/// <summary>
	/// The alpha animation (BgDiary1 controller) of the objects shown; BgDiary2 and the page objects
	/// take no part, so that bg_diary_class's end of fade runs once.
	/// </summary>
	static void StartAlphaAnim(string trigger)
	{
		foreach (GameObject gObj in ListVisibleOpenedObjects)
		{
			Animator PAnim = gObj.GetComponent<Animator>();
			if (PAnim != null && gObj != PBgDiary2 && gObj != PParentDiary[0] && gObj != PParentDiary[1])
			{
				PAnim.SetTrigger(trigger);
			}
		}
	}

	static void ShowObj(GameObject gObj, bool bShow)
	{
		if (gObj == null)
			return;

		gObj.SetActive(bShow);
		if (!bShow)
		{
			ListVisibleOpenedObjects.Remove(gObj);
		}
		else if (!ListVisibleOpenedObjects.Contains(gObj))
		{
			ListVisibleOpenedObjects.Add(gObj);
		}
	}
}
