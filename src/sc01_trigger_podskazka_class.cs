/*
 * Button that switches hints on and off through the shared bez_podskazki flag. An accepted click
 * plays the click sound. With an empty cursor it shows the pressed sprite; otherwise it first
 * drops a held item marked by f_molotok or f_kirpich. It then flips bez_podskazki between 0 and 1.
 * The sprite follows the flag: gray when it is nonzero, normal when it is 0. Hovering changes the
 * sprite only while the flag is 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class sc01_trigger_podskazka_class : MonoBehaviour
{
	private sc01_control_class Psc01_control_class;
	public GameObject ObjCtrlMinigame;

	float TimeMDownFireOnce;

	public Sprite reset_push;
	public Sprite reset_glow;
	public Sprite reset_normal;
	public Sprite reset_gray;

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

				// Feedback and the later sprite refresh in reset_back are scheduled only when the
				// cursor is empty.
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

				// The toggle turns 0 into 1 and any other value into 0. The flag lives on the
				// shared scene state in ManagerGlobaLFunc.PStrCurThrowScenes.
				if (ManagerGlobaLFunc.PStrCurThrowScenes.bez_podskazki == 0)
				{
					ManagerGlobaLFunc.PStrCurThrowScenes.bez_podskazki = 1;
				}
				else
				{
					ManagerGlobaLFunc.PStrCurThrowScenes.bez_podskazki = 0;
				}
			}

			TimeMDownFireOnce = Time.time;
		}
	}
	
	void reset_back()
	{
		// This runs 0.2 s after a press, after the toggle, so it draws the sprite for the new
		// state. For example, 0 turned into 1 leaves the gray sprite.
		if (ManagerGlobaLFunc.PStrCurThrowScenes.bez_podskazki == 0)
		{
			gameObject.GetComponent<SpriteRenderer> ().sprite = reset_normal;
		}
		else
		{
			gameObject.GetComponent<SpriteRenderer> ().sprite = reset_gray;
		}
	}

	void OnMouseEnter()
	{
		// While bez_podskazki is nonzero, hovering and leaving both keep the gray sprite in place.
		if (ManagerGlobaLFunc.PStrCurThrowScenes.bez_podskazki == 0)
			gameObject.GetComponent<SpriteRenderer> ().sprite = reset_glow;
	}

	void OnMouseExit()
	{
		if (ManagerGlobaLFunc.PStrCurThrowScenes.bez_podskazki == 0)
			gameObject.GetComponent<SpriteRenderer> ().sprite = reset_normal;
	}
	
	// Update is called once per frame
	void Update ()
	{

	}
}
