/*
 * Help button. A click drops any item held on the cursor that the control marks with f_molotok or
 * f_kirpich. It then pauses the countdown through stop_timer on time_obj and opens the help view:
 * help_fon is activated, then help_begin and start_page are called on its help component. Hovering
 * swaps between the glow and normal sprites.
 */
using UnityEngine;
using UnityEngine.UI;

public class sc01_trigger_help_class : MonoBehaviour
{
	public GameObject time_obj;
	
	private sc01_control_class Psc01_control_class;
	public GameObject ObjCtrlMinigame;

	float TimeMDownFireOnce;
	public GameObject help_fon;
	public Sprite reset_push;
	public Sprite reset_glow;
	public Sprite reset_normal;

	ManagerGlobaLFunc PMClobalFunc;
	
	// Use this for initialization
	void Start ()
	{
		PMClobalFunc = ManagerGlobaLFunc.Instance;
		
		Psc01_control_class = ObjCtrlMinigame.GetComponent<sc01_control_class>();
	}
	
	void OnMouseDown()
	{
		if (TimeMDownFireOnce + 0.11f < Time.time)
		{
			if (GUIUtility.hotControl == 0)
			{
				ManagerSound.PlaySound ("click", 2);

				// Pressed-sprite feedback plays only when the cursor is empty. Otherwise the click
				// first detaches whichever item a flag marks. If neither flag is set, the attached
				// object stays on the cursor.
				if (ManagerCursor.AttachedObjToCursor == null)
				{
					gameObject.GetComponent<SpriteRenderer> ().sprite = reset_push;
					Invoke ("reset_back", 0.2f);
					ManagerSound.PlaySound ("reset", 2);
				}
				else
				{
					if (Psc01_control_class.f_molotok == 1)
					{
						GameObject attached_obj = ManagerCursor.AttachedObjToCursor;
						// The reference is read before detaching. The object is then hidden and
						// its flag cleared, so the control's state matches the now empty cursor.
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

				// The timer stops on every accepted click, before the help page opens, whatever
				// was on the cursor.
				time_obj.GetComponent<sc01_time_class>().stop_timer();

				help_fon.SetActive(true);
				// help_fon must be active before these calls. help_begin runs before start_page.
				help_fon.GetComponent<sc01_help_class>().help_begin();
				help_fon.GetComponent<sc01_help_class>().start_page();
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
