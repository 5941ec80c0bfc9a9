/*
 * Each skip-button copy registers with ManagerMinigame under the slot its object name selects and
 * persists across scenes. A click starts the skip fill.
 */
using UnityEngine;

public class rotate_mg_skip_class : MonoBehaviour
{
	// Use this for initialization
	void Awake()
	{
		if (gameObject.name == "SkipEmptyFillMinigameTable")
			ManagerMinigame.SetReferenceSkipEmptyFill(gameObject);
		else if (gameObject.name == "SkipEmptyFillMinigameTable2")
			ManagerMinigame.SetReferenceSkipEmptyFill2(gameObject);
		else if (gameObject.name == "SkipFullFillMinigameTable")
			ManagerMinigame.SetReferenceSkipFullFill(gameObject);
		else if (gameObject.name == "SkipFullFillMinigameTable2")
			ManagerMinigame.SetReferenceSkipFullFill2(gameObject);
		
		DontDestroyOnLoad(gameObject);
	}
	
	// Use this for initialization
	void Start()
	{
		TimeMDownFireOnce = Time.time;
		ManagerGlobaLFunc.ListBufMinigameObjs.Add(gameObject);
		
	}
	
	/// <summary>
	/// Shared by all copies, so a click on any copy is ignored if it comes within 0.07 s of the
	/// last accepted click or of any copy's Start.
	/// </summary>
	private static float TimeMDownFireOnce = 0f;
	
	void OnMouseDown()
	{
		if (TimeMDownFireOnce+0.07 < Time.time)
		{
			TimeMDownFireOnce = Time.time;
			ManagerMinigame.StartFillingMinigameSkip(false);
		}
	}
}
