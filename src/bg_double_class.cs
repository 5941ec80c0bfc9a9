/*
 * Drives the card-doubling scene. On start it reads the saved doubling state and locks the mouse
 * when there is nothing to play or a result is still to be shown. It also fills the stake labels
 * from the saved amount and step and loads the localized win and lose titles. When a title
 * finishes, a win refreshes the labels and a loss exits to the saved return scene. Other callbacks
 * release the full mouse lock, or leave at once when the money was taken or the stake is zero.
 */
using UnityEngine;

public class bg_double_class : sceneTemplateClass
{
    //= = = = = = = = = = = = = = = = = = = = = = = = = = = = = =
    public GameObject PValue_in_moneyObj;
	public GameObject PValue_double_moneyObj;
	public GameObject PValue_step_moneyObj;
	TextMesh PValue_in_moneyTextMesh;
	TextMesh PValue_double_moneyTextMesh;
	TextMesh PValue_step_moneyTextMesh;
	string c_you_lose;
	string c_you_win;

	ManagerGlobaLFunc PMClobalFunc;
	//= = = = = = = = = = = = = = = = = = = = = = = = = = = = = =
	void Awake()
	{
		ManagerGlobaLFunc.RegisterSceneOnLoad(this);
		
	}

    void Start()
    {
         
        PMClobalFunc = ManagerGlobaLFunc.Instance;
		// A taken payout or a zero stake means no round can be played; the lock stays until
		// OnEndOpeningAndFadeOutScene releases it and leaves the scene.
		if(ManagerGlobaLFunc.PStructSave_double.b_player_took_money || (ManagerGlobaLFunc.PStructSave_double.askDoubleMoney==0))
		{
			ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.full);
		}
		else if(ManagerGlobaLFunc.PStructSave_double.b_show_double_result)
		{
			ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.full);
			if(ManagerGlobaLFunc.PStructSave_double.b_last_step_is_win)
			{
				ManagerDialog.ShowEndOfMinigameWithEffect(null, "you_win_double", new Vector3(-3f,2.5f, 31f), 0.05f, 1.4f, true);
			} //you_win_double
			else
			{
				ManagerDialog.ShowEndOfMinigameWithEffect(null, "you_lose_double", new Vector3(-3f,2.5f, 31f), 0.05f, 1.4f, false);
			} //you_lose_double
		}

		PValue_in_moneyTextMesh = PValue_in_moneyObj.GetComponent<TextMesh>();
		PValue_double_moneyTextMesh = PValue_double_moneyObj.GetComponent<TextMesh>();
		PValue_step_moneyTextMesh = PValue_step_moneyObj.GetComponent<TextMesh>();

		// Current stake is askDoubleMoney times 2^(step-1), and the doubled amount uses 2^step;
		// with 50 and step 3 the labels read 200 and 400. Mathf.Pow returns a float, so the text
		// is the float's string form.
		PValue_in_moneyTextMesh.text = (ManagerGlobaLFunc.PStructSave_double.askDoubleMoney*Mathf.Pow(2,(ManagerGlobaLFunc.PStructSave_double.step-1))).ToString(); 
		PValue_double_moneyTextMesh.text = (ManagerGlobaLFunc.PStructSave_double.askDoubleMoney*Mathf.Pow(2,(ManagerGlobaLFunc.PStructSave_double.step))).ToString();
		PValue_step_moneyTextMesh.text = ManagerGlobaLFunc.PStructSave_double.step.ToString();

		c_you_win = string.Empty;
		c_you_lose = string.Empty;

		// A title stays empty when its message tag can't be read.
		xml_processing.ReadTagFromXmlFile(En_typeXml.messages, "you_win_double");
		if(xml_processing.GetLastXmlOperState()==true)
		{
			c_you_win = xml_processing.GetXmlAttrValue("text");
		} 

		xml_processing.ReadTagFromXmlFile(En_typeXml.messages, "you_lose_double");
		if(xml_processing.GetLastXmlOperState()==true)
		{
			c_you_lose = xml_processing.GetXmlAttrValue("text");
		} 

		ManagerMoneyControl.GenerateListPlayedCards();
		PMClobalFunc.ShowUserControls(true, false, false, false);
    }

	public override void OnEndShowTitleEndMinigame(string textTitle)
	{
		// The finished title is matched by containment against the win text first, then the lose
		// text.
		if(textTitle.Contains(c_you_win))
		{
			PValue_in_moneyTextMesh.text = (ManagerGlobaLFunc.PStructSave_double.askDoubleMoney*Mathf.Pow(2,(ManagerGlobaLFunc.PStructSave_double.step-1))).ToString(); 
			PValue_step_moneyTextMesh.text = ManagerGlobaLFunc.PStructSave_double.step.ToString();
			PValue_double_moneyTextMesh.text = (ManagerGlobaLFunc.PStructSave_double.askDoubleMoney*Mathf.Pow(2,(ManagerGlobaLFunc.PStructSave_double.step))).ToString();
		}
		else if(textTitle.Contains(c_you_lose))
		{
			// On a loss the scene exits to the saved return scene and both money labels drop to 0.
			PMClobalFunc.ExitCurrentSceneAndLoadNext(ManagerGlobaLFunc.PStructSave_double.returnSceneNameAfterDouble, false, true);
			PValue_in_moneyTextMesh.text ="0";
			PValue_double_moneyTextMesh.text ="0";
		}
	}

	#region HINT SCRIPTABLE
	public override bool HelpHintPressing()
	{
		Debug.Log("in double HelpHintPressing");
		string curScenePrefabName = "Images/scene02mg1/sc02mg1";
		ManagerMinigame.OpenMiniGameHelp(curScenePrefabName, "sc10_mg2_help");
		return true;
	}
	#endregion
//========================================================
public override void OnEndOpeningAndFadeOutScene()
{
	if(ManagerGlobaLFunc.PStructSave_double.b_player_took_money || (ManagerGlobaLFunc.PStructSave_double.askDoubleMoney==0))
	{
		// Unlocks only when a full lock is held, which Start sets for this same case.
		if(ControlMouseEvents.isFullLocking())
		{
			ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.full);
		}
	PMClobalFunc.ExitCurrentSceneAndLoadNext(ManagerGlobaLFunc.PStructSave_double.returnSceneNameAfterDouble, false, true);
	}
}// OnEndOpeningAndFadeOutScene

//========================================================
public override void OnEndShowEndOfMg(string param)
{
	if(ControlMouseEvents.isFullLocking())
			{
				ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.full);
			}
}

}
