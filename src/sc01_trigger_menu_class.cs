/*
 * Menu button that leaves the scene for main_menu. An accepted click plays the click sound. With
 * an empty cursor it shows the pressed sprite; otherwise it first drops a held item marked by
 * f_molotok or f_kirpich. Every accepted click then requests the scene change. Hovering swaps
 * between the glow and normal sprites.
 */
using UnityEngine;
using UnityEngine.UI;

public class sc01_trigger_menu_class : MonoBehaviour
{
	private sc01_control_class Psc01_control_class;
	public GameObject ObjCtrlMinigame;

	float TimeMDownFireOnce;

	public Sprite reset_push;
	public Sprite reset_glow;
	public Sprite reset_normal;
	
	ManagerGlobaLFunc PMClobalFunc;
	
	// Use this for initialization
	void Start ()
	{
		PMClobalFunc = ManagerGlobaLFunc.Instance;
		
		Psc01_control_class = ObjCtrlMinigame.GetComponent<sc01_control_class> ();
	}
	
	void OnMouseDown()
	{
		// Clicks within 0.11 s of the last accepted one are ignored, so one press cannot request
		// the scene change twice.
		if (TimeMDownFireOnce + 0.11f < Time.time)
		{
			if (GUIUtility.hotControl == 0)
			{
				ManagerSound.PlaySound ("click", 2);

				if (ManagerCursor.AttachedObjToCursor == null)
				{
					gameObject.GetComponent<SpriteRenderer> ().sprite = reset_push;
					Invoke ("reset_back", 0.2f);
					ManagerSound.PlaySound ("reset", 2);
				}
				else
				{
					// The held item is detached, hidden and its flag cleared before leaving. An
					// attached object with neither flag set is left on the cursor.
					if (Psc01_control_class.f_molotok == 1)
					{
						GameObject attached_obj = ManagerCursor.AttachedObjToCursor;
						ManagerGlobaLFunc.GetScriptAttachedInterface().DetachFromCursor(true);
						attached_obj.SetActive(false);
						Psc01_control_class.f_molotok = 0;
					}
					else if (Psc01_control_class.f_kirpich == 1)
					{
						GameObject attached_obj = ManagerCursor.AttachedObjToCursor;
						ManagerGlobaLFunc.GetScriptAttachedInterface().DetachFromCursor(true);
						attached_obj.SetActive(false);
						Psc01_control_class.f_kirpich = 0;
					}
				}

				// The exit is requested on every accepted click, whether or not an item was held.
				PMClobalFunc.ExitCurrentSceneAndLoadNext("main_menu", false, true);
			}
			
			TimeMDownFireOnce = Time.time;
		}
	}
	
	void reset_back()
	{
		gameObject.GetComponent<SpriteRenderer> ().sprite = reset_normal;
	}

	void OnMouseEnter()
	{
		gameObject.GetComponent<SpriteRenderer> ().sprite = reset_glow;
	}

	void OnMouseExit()
	{
		gameObject.GetComponent<SpriteRenderer> ().sprite = reset_normal;
	}
	
	// Update is called once per frame
	void Update ()
	{

	}
}
