/*
 * Keeps the money state for the total and the double game and drives its on-screen effects. Scene
 * objects register themselves through the SetReference methods. SetReferenceMoneyFieldTotalObj
 * also loads the animator controllers and card sprites, so it has to run before FlowMoney or the
 * card methods. FlowMoney reads the source and target amounts, works out a per-tick step, locks
 * the mouse and starts the scale animations and the camera's counting. OnEndFlowMoney then applies
 * the money to the saved state, unlocks input and plays the animations back.
 * GenerateCardInDeckDouble deals one random card per double step, and GenerateListPlayedCards
 * rebuilds the dealt cards from their saved colour names.
 */
using UnityEngine;
using System.Collections.Generic;

public static class ManagerMoneyControl
{
	public static GameObject PMoneyFieldTotalObj;
	
	private static GameObject PMoneyFieldAskDoubleObj,
	PMoneyFieldInDoubleObj,
	PMoneyTextTotalObj,
	PMoneyBgTotalObj;
	
	/// <summary>
	/// Which kind of source and target the current transfer uses; OnEndFlowMoney reads them to
	/// decide what money to apply, and null_source means no saved value is changed.
	/// </summary>
	private static En_SourceMoneyFlow
		typeMoneyFrom,
		typeMoneyTo;
	
	//for money flow
	private static readonly int Def_CountTickFlowMoney = 20;
	/// <summary>
	/// Remainder of the source amount after dividing it into ticks; it only serves to round the
	/// per-tick step.
	/// </summary>
	private static int RestFlowMoney = 0;
	
	/// <summary>
	/// Amounts currently shown on the source and target fields, and the amount moved on each tick.
	/// </summary>
	public static int ValueMoneyVisibleTo = 0,
	ValueMoneyVisibleFrom = 0,
	StepTickFlowMoney = 0;
	
	public static TextMesh CurrentSourceFromTextMesh,
	CurrentSourceToTextMesh;
	
	public static GameObject CurrentSourceFromObj,
	CurrentSourceToObj;
	
	public static readonly float Def_TimeOneTickFlowMoney = 0.1f;
	public static float curTimeOneTickFlowMoney;
	public static int curCountTickFlowMoney;
	
	private static RuntimeAnimatorController AnimCtrlResFromToScale;
	public static RuntimeAnimatorController AnimCtrlResCardOperation;
	
	/// <summary>
	/// The card dealt most recently; on the next deal it is moved into ListPrevCardsObjDouble.
	/// </summary>
	public static GameObject lastGeneratedCardObj = null;
	
	/// <summary>
	/// Running counter used only to give dealt cards distinct names.
	/// </summary>
	private static int IndexGeneratedCard = 0;
	
	/// <summary>
	/// Earlier dealt cards, kept in the same order as PStructSave_double.ListPrevCardsNameDouble.
	/// </summary>
	public static List<GameObject> ListPrevCardsObjDouble = null;
	
	private static Sprite Sp_RedCardDouble,
	Sp_BlackCardDouble;
	
	private static ManagerGlobaLFunc PMClobalFunc;
	
	public static void SetReferenceMoneyFieldAskDoubleObj(GameObject gObj)
	{
		PMoneyFieldAskDoubleObj = gObj;
	}
	public static void SetReferenceMoneyFieldInDoubleObj(GameObject gObj)
	{
		PMoneyFieldInDoubleObj = gObj;
	}
	/// <summary>
	/// Besides storing the total field, caches the global function manager and loads the animator
	/// controllers and card sprites used by every other method here. The list is created only once,
	/// so calling this again keeps the cards already collected.
	/// </summary>
	public static void SetReferenceMoneyFieldTotalObj(GameObject gObj)
	{
		PMClobalFunc = ManagerGlobaLFunc.Instance;
		PMoneyFieldTotalObj = gObj;
		AnimCtrlResFromToScale = Resources.Load("Images/Interface/Total/value_total_money", typeof(RuntimeAnimatorController)) as RuntimeAnimatorController;
		if (ListPrevCardsObjDouble == null)
			ListPrevCardsObjDouble = new List<GameObject>();
		Sp_BlackCardDouble = Resources.Load("Images/Double/karta_chernaya", typeof(Sprite)) as Sprite;
		Sp_RedCardDouble = Resources.Load("Images/Double/karta_krasnaya", typeof(Sprite)) as Sprite;
		AnimCtrlResCardOperation = Resources.Load("Images/Double/card_back", typeof(RuntimeAnimatorController)) as RuntimeAnimatorController;
	}
	public static void SetReferenceMoneyTextTotalObj(GameObject gObj)
	{
		PMoneyTextTotalObj = gObj; 
	}
	public static void SetReferenceMoneyBgTotalObj(GameObject gObj)
	{
		PMoneyBgTotalObj = gObj; 
	}
	// воспроизвести подсчет монет из fromObj в toObj
	public static void FlowMoney(En_SourceMoneyFlow fromType, En_SourceMoneyFlow toType, GameObject FromObj = null, GameObject ToObj = null)
	{
		FlowMoney(fromType, toType, FromObj, ToObj, Def_TimeOneTickFlowMoney, Def_CountTickFlowMoney);
	}
	/// <summary>
	/// When FromObj or ToObj is given, its TextMesh text is parsed as the current amount, and its
	/// type becomes null_source, so the transfer only animates and OnEndFlowMoney changes no saved
	/// money. Otherwise the amount comes from the saved double state or the total. int.Parse throws
	/// if the field text is not a whole number.
	/// </summary>
	public static void FlowMoney(En_SourceMoneyFlow fromType, En_SourceMoneyFlow toType, GameObject FromObj, GameObject ToObj, float timeOneTick, int countTicks)
	{
		curTimeOneTickFlowMoney = timeOneTick;
		curCountTickFlowMoney = countTicks;
		
		if (FromObj != null)
		{
			CurrentSourceFromObj = FromObj;
			CurrentSourceFromTextMesh = FromObj.GetComponent<TextMesh>();
			ValueMoneyVisibleFrom = int.Parse(CurrentSourceFromTextMesh.text);
			
			typeMoneyFrom = En_SourceMoneyFlow.null_source;
		}
		else if (fromType == En_SourceMoneyFlow.ask_double)
		{
			typeMoneyFrom = fromType;
			ValueMoneyVisibleFrom = ManagerGlobaLFunc.PStructSave_double.askDoubleMoney;
			
			CurrentSourceFromObj = PMoneyFieldAskDoubleObj;
			CurrentSourceFromTextMesh = PMoneyFieldAskDoubleObj.GetComponent<TextMesh>();
		}
		else if (fromType == En_SourceMoneyFlow.in_double)
		{
			typeMoneyFrom = fromType;
			// Money held in the double after the current step is the stake doubled step-1 times: a
			// stake of 50 at step 3 gives 50 * 4 = 200, and at step 1 it is the stake itself.
			ValueMoneyVisibleFrom = ManagerGlobaLFunc.PStructSave_double.askDoubleMoney*
				(int)Mathf.Pow(2f,(float)(ManagerGlobaLFunc.PStructSave_double.step-1));
			
			CurrentSourceFromObj = PMoneyFieldInDoubleObj;
			CurrentSourceFromTextMesh = PMoneyFieldInDoubleObj.GetComponent<TextMesh>();
		}
		if (ToObj != null)
		{
			CurrentSourceToObj = ToObj;
			CurrentSourceToTextMesh = ToObj.GetComponent<TextMesh>();
			ValueMoneyVisibleTo = int.Parse(CurrentSourceToTextMesh.text);
			typeMoneyTo = En_SourceMoneyFlow.null_source;
		}
		else if (toType == En_SourceMoneyFlow.total)
		{
			CurrentSourceToObj = PMoneyFieldTotalObj;
			CurrentSourceToTextMesh = PMoneyFieldTotalObj.GetComponent<TextMesh>();
			typeMoneyTo = toType;
			ValueMoneyVisibleTo = ManagerGlobaLFunc.PStrCurThrowScenes.totalMoney;
		}
		
		// With nothing to move, no lock, animation or counting is started, so there is nothing for
		// OnEndFlowMoney to undo.
		if (ValueMoneyVisibleFrom != 0)
		{
			ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.full, null);
			// The step is the amount over the tick count, rounded to nearest. For 125 over 20
			// ticks: 6 remainder 5, 5 < 10, so step 6. For 15: 0 remainder 15, 15 >= 10, so step
			// 1. For 3: 0 remainder 3, so the step would be 0 and is raised to 1.
			StepTickFlowMoney = ValueMoneyVisibleFrom/curCountTickFlowMoney;
			RestFlowMoney = ValueMoneyVisibleFrom%curCountTickFlowMoney;
			
			if (RestFlowMoney >=  curCountTickFlowMoney/2)
				StepTickFlowMoney++;
			if (StepTickFlowMoney == 0)
				StepTickFlowMoney = 1; //мин шаг один рубль
			
			// Both fields get an Animator if they lack one; OnEndFlowMoney later fetches these
			// same Animators to trigger the decrease.
			Animator a = CurrentSourceFromObj.GetComponent<Animator>();
			if (a == null)
				a = CurrentSourceFromObj.AddComponent<Animator>();
			a.runtimeAnimatorController = AnimCtrlResFromToScale;
			a.SetTrigger("F_start_increase");
			
			a = CurrentSourceToObj.GetComponent<Animator>();
			if (a == null)
				a = CurrentSourceToObj.AddComponent<Animator>();
			a.runtimeAnimatorController = AnimCtrlResFromToScale;
			a.SetTrigger("F_start_increase");
			ManagerGlobaLFunc.PInterfaceCamera.gameObject.GetComponent<interface_camera>().StartFlowMoney();
		}
	}
	
	/// <summary>
	/// Completes a transfer set up by FlowMoney, using the types and objects it stored.
	/// </summary>
	public static void OnEndFlowMoney()
	{
		if (typeMoneyFrom == En_SourceMoneyFlow.ask_double)
		{
			// The total is credited before SetAskDoubleValue(0) clears the stake, because the
			// credit reads the stake from the saved state.
			if (typeMoneyTo == En_SourceMoneyFlow.total)
				ChangeTotalValue(ManagerGlobaLFunc.PStructSave_double.askDoubleMoney);
			SetAskDoubleValue(0);
			ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.full, null);
			ManagerRenderMenuClass.CloseRenderMenu();
			ManagerGlobaLFunc.OnEndTakingAskDoubleMoneyHandler();
		}
		else if (typeMoneyFrom == En_SourceMoneyFlow.in_double)
		{
			if (typeMoneyTo == En_SourceMoneyFlow.total)
			{
				// Credits the doubled amount, computed as in FlowMoney, before the stake is
				// cleared below.
				ChangeTotalValue(ManagerGlobaLFunc.PStructSave_double.askDoubleMoney*
					(int)Mathf.Pow(2f,(float)(ManagerGlobaLFunc.PStructSave_double.step-1)));
			}
			SetAskDoubleValue(0);
			ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.full, null);
			
			// Marks that the winnings were taken, then leaves the double scene for the scene saved
			// as the return target.
			ManagerGlobaLFunc.PStructSave_double.b_player_took_money = true;
			
			PMClobalFunc.ExitCurrentSceneAndLoadNext(ManagerGlobaLFunc.PStructSave_double.returnSceneNameAfterDouble, false, true);
		}
		else
			ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.full, null);
		
		// Runs for every branch, including transfers between explicit objects.
		Animator a = CurrentSourceFromObj.GetComponent<Animator>();
		a.SetTrigger("F_start_decrease");
		
		a = CurrentSourceToObj.GetComponent<Animator>();
		a.SetTrigger("F_start_decrease");
	}
	
	public static void SetTotalValue(int newValue)
	{
		ManagerGlobaLFunc.PStrCurThrowScenes.totalMoney = newValue;
	}
	
	public static int GetTotalValue()
	{
		return ManagerGlobaLFunc.PStrCurThrowScenes.totalMoney;
	}
	
	public static void ChangeTotalValue(int deltaValue)
	{
		ManagerGlobaLFunc.PStrCurThrowScenes.totalMoney += deltaValue;
	}
	
	/// <summary>
	/// Switches the children first and then the background itself; does nothing if no background
	/// has registered.
	/// </summary>
	public static void ShowTotalWindow(bool b)
	{
		if (PMoneyBgTotalObj != null)
		{
			int i;
			if (b)
			{
				for (i=0; i<PMoneyBgTotalObj.transform.childCount; i++)
					PMoneyBgTotalObj.transform.GetChild(i).gameObject.SetActive(true);
				PMoneyBgTotalObj.SetActive(true);
			}
			else
			{
				for (i=0; i<PMoneyBgTotalObj.transform.childCount; i++)
					PMoneyBgTotalObj.transform.GetChild(i).gameObject.SetActive(false);
				PMoneyBgTotalObj.SetActive(false);
			}
		}
	}
	
	public static void RefreshVisibleTotalValue()
	{
		if (PMoneyFieldTotalObj != null)
			PMoneyFieldTotalObj.GetComponent<TextMesh>().text = ManagerGlobaLFunc.PStrCurThrowScenes.totalMoney.ToString();
	}
	/// <summary>
	/// Updates both the saved stake and its on-screen field, so the field must have registered
	/// first.
	/// </summary>
	public static void SetAskDoubleValue(int newValue)
	{
		ManagerGlobaLFunc.PStructSave_double.askDoubleMoney = newValue;
		PMoneyFieldAskDoubleObj.GetComponent<TextMesh>().text = newValue.ToString();
	}
	/// <summary>
	/// Deals one card under parentObj and returns whether it matches the player's choice. Value 0
	/// is black and 1 is red, so red_black must use the same coding. A win advances the step; a
	/// loss clears the stake.
	/// </summary>
	public static bool GenerateCardInDeckDouble(GameObject parentObj, int red_black)
	{
		SpriteRenderer SRend;
		int Value;
		string animTrig;
		Vector3 posNewCard;
		Animator animCtrlMain;
		GameObject gObjToList = null;
		string strNameToList = null;
		
		// The previous card is played off and kept aside, to be added to the history only after
		// the older cards have been given their move triggers.
		if (lastGeneratedCardObj != null)
		{
			lastGeneratedCardObj.GetComponent<Animator>().SetTrigger("F_start_scale_move_card");
			gObjToList = lastGeneratedCardObj;
			strNameToList = ManagerGlobaLFunc.PStructSave_double.lastGeneratedCardName;
		}
		
		lastGeneratedCardObj = new GameObject();
		posNewCard = parentObj.transform.position;
		// The new card sits 0.02 along z from the parent and is turned 180 degrees on Y.
		posNewCard.z += 0.02f;
		lastGeneratedCardObj.transform.position = posNewCard;
		lastGeneratedCardObj.transform.rotation = Quaternion.Euler(0f,180f,0f);
		lastGeneratedCardObj.transform.parent = parentObj.transform;
		lastGeneratedCardObj.AddComponent<card_doubled_played_class>();
		
		int i = 1;
		foreach(var item in ListPrevCardsObjDouble)
		{
			// Each older card gets a move trigger numbered so that the newest ends at 5. With 3
			// cards in the list, they receive triggers 3, 4 and 5 in order.
			animTrig = "F_start_move_left"+(5-ListPrevCardsObjDouble.Count+i).ToString();
			animCtrlMain = item.GetComponent<Animator>();
			animCtrlMain.enabled = true;
			animCtrlMain.SetTrigger(animTrig);
			i++;
		}
		lastGeneratedCardObj.name = "card_double_played_"+IndexGeneratedCard.ToString();
		IndexGeneratedCard++;
		SRend = lastGeneratedCardObj.AddComponent<SpriteRenderer>();
		// Black or red with equal odds.
		Value = Random.value < 0.5f ? 0 : 1;
		if (Value == 0)
		{
			SRend.sprite = Sp_BlackCardDouble;
			ManagerGlobaLFunc.PStructSave_double.lastGeneratedCardName = "black";
		}
		else
		{
			SRend.sprite = Sp_RedCardDouble;
			ManagerGlobaLFunc.PStructSave_double.lastGeneratedCardName = "red";
		}
		
		if (gObjToList != null)
		{
			ListPrevCardsObjDouble.Add(gObjToList);
			ManagerGlobaLFunc.PStructSave_double.ListPrevCardsNameDouble.Add(strNameToList);
		}
		
		parentObj.GetComponent<card_back_class>().StartRotateCardBack();
		ManagerGlobaLFunc.PStructSave_double.b_show_double_result = true;
		ManagerGlobaLFunc.PStructSave_double.b_last_step_is_win = red_black==Value? true:false;
		if (ManagerGlobaLFunc.PStructSave_double.b_last_step_is_win)
		{
			ManagerGlobaLFunc.PStructSave_double.step++;
		}
		else
			SetAskDoubleValue(0);
		
		return ManagerGlobaLFunc.PStructSave_double.b_last_step_is_win;
	}
	/// <summary>
	/// Rebuilds the dealt cards from the saved names, for example when the double scene is shown
	/// again. The last card is placed at a fixed spot, and the earlier cards are placed in five
	/// slots filled from the right.
	/// </summary>
	public static void GenerateListPlayedCards()
	{
		SpriteRenderer SRend;
		int i;
		GameObject gObjNew;
		Vector3[] arrayPosPrevCard = new Vector3[5];
		
		arrayPosPrevCard[0] = new Vector3(-6.25f,2.75f,95f);
		arrayPosPrevCard[1] = new Vector3(-5.1f,2.75f,95f);
		arrayPosPrevCard[2] = new Vector3(-3.95f,2.75f,95f);
		arrayPosPrevCard[3] = new Vector3(-2.8f,2.75f,95f);
		arrayPosPrevCard[4] = new Vector3(-1.65f,2.75f,95f);
		if (!string.IsNullOrEmpty(ManagerGlobaLFunc.PStructSave_double.lastGeneratedCardName))
		{
			lastGeneratedCardObj = new GameObject();
			lastGeneratedCardObj.transform.position = new Vector3(-2.4f,-0.2f,95f);
			lastGeneratedCardObj.AddComponent<card_doubled_played_class>();
			SRend = lastGeneratedCardObj.AddComponent<SpriteRenderer>();
			lastGeneratedCardObj.name = "card_double_played_"+(IndexGeneratedCard-1).ToString();
			if (ManagerGlobaLFunc.PStructSave_double.lastGeneratedCardName == "black")
			{
				SRend.sprite = Sp_BlackCardDouble;
			}
			else
			{
				SRend.sprite = Sp_RedCardDouble;
			}
			lastGeneratedCardObj.AddComponent<Animator>().runtimeAnimatorController = AnimCtrlResCardOperation;
		}
		// Empties the object list so that it holds only the cards rebuilt below.
		while (ListPrevCardsObjDouble.Count != 0)
		{
			ListPrevCardsObjDouble.RemoveAt(0);
		}
		if (ManagerGlobaLFunc.PStructSave_double.ListPrevCardsNameDouble.Count != 0)
		{
			i = 0;
			foreach (var item in ManagerGlobaLFunc.PStructSave_double.ListPrevCardsNameDouble)
			{
				gObjNew = new GameObject();
				ListPrevCardsObjDouble.Add(gObjNew);
				gObjNew.transform.localScale = new Vector3(0.3f,0.3f,1f);
				// Slots are filled from the right: with 2 saved names the cards take slots 3 and
				// 4, so the newest is always in the last slot.
				gObjNew.transform.position = arrayPosPrevCard[5-ManagerGlobaLFunc.PStructSave_double.ListPrevCardsNameDouble.Count+i];
				gObjNew.AddComponent<card_doubled_played_class>();
				SRend = gObjNew.AddComponent<SpriteRenderer>();
				// Names follow the same counter as dealt cards, counting back from the last card's
				// IndexGeneratedCard-1.
				gObjNew.name = "card_double_played_"+(IndexGeneratedCard-1-ManagerGlobaLFunc.PStructSave_double.ListPrevCardsNameDouble.Count+i).ToString();
				if (item == "black")
				{
					SRend.sprite = Sp_BlackCardDouble;
				}
				else
				{
					SRend.sprite = Sp_RedCardDouble;
				}
				gObjNew.AddComponent<Animator>().runtimeAnimatorController = AnimCtrlResCardOperation;
				
				i++;
			}
		}
		
	}
}
