/*
 * Toggle button that hands out the molotok item. With an empty cursor, stock left in num_molotok
 * and f_attached at 0, it activates the item, attaches it to the cursor and sets f_molotok. If the
 * f_kirpich item is held, it swaps that item for this one. If this item is already held, it puts
 * it back. When num_molotok is 0, hovering no longer changes the sprite.
 */
using UnityEngine;
using UnityEngine.UI;

public class sc01_trigger_molotok_class : MonoBehaviour
{
	public GameObject molotok;
	
	private sc01_control_class Psc01_control_class;
	public GameObject ObjCtrlMinigame;

	float TimeMDownFireOnce;
	public Sprite reset_push;
	public Sprite reset_glow;
	public Sprite reset_normal;
	
	// Use this for initialization
	void Start ()
	{
		Psc01_control_class = ObjCtrlMinigame.GetComponent<sc01_control_class> ();
	}
	
	void OnMouseDown()
	{
		if (TimeMDownFireOnce + 0.11f < Time.time)
		{
			if (GUIUtility.hotControl == 0)
			{
				ManagerSound.PlaySound ("click", 2);

				if (ManagerCursor.AttachedObjToCursor == null)
				{
					// Nothing is handed out when num_molotok is zero or f_attached is nonzero. The
					// click sound has already played.
					if (Psc01_control_class.num_molotok == 0)
						return;

					if (Psc01_control_class.f_attached != 0)
						return;

					gameObject.GetComponent<SpriteRenderer> ().sprite = reset_push;
					Invoke ("reset_back", 0.2f);
					ManagerSound.PlaySound ("reset", 2);

					// The item is activated first so AttachToCursor works on a live object, and
					// f_molotok is set only after it is attached.
					molotok.SetActive(true);
					molotok.GetComponent<active_object>().AttachToCursor();

					Psc01_control_class.f_molotok = 1;
				}
				else if (Psc01_control_class.f_kirpich == 1)
				{
					GameObject attached_obj = ManagerCursor.AttachedObjToCursor;
					ManagerGlobaLFunc.GetScriptAttachedInterface().DetachFromCursor(true);
					attached_obj.SetActive(false);
					
					Psc01_control_class.f_kirpich = 0;

					if (Psc01_control_class.num_molotok == 0)
						return;
					
					molotok.SetActive(true);
					molotok.GetComponent<active_object>().AttachToCursor();
					
					Psc01_control_class.f_molotok = 1;
				}
				else if (Psc01_control_class.f_molotok == 1)
				{
					GameObject attached_obj = ManagerCursor.AttachedObjToCursor;
					ManagerGlobaLFunc.GetScriptAttachedInterface().DetachFromCursor(true);
					attached_obj.SetActive(false);
					
					Psc01_control_class.f_molotok = 0;
				}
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
		// With zero stock the button keeps its current sprite; OnMouseExit uses the same check.
		if (Psc01_control_class.num_molotok == 0)
			return;

		gameObject.GetComponent<SpriteRenderer> ().sprite = reset_glow;
	}

	void OnMouseExit()
	{
		if (Psc01_control_class.num_molotok == 0)
			return;

		gameObject.GetComponent<SpriteRenderer> ().sprite = reset_normal;
	}
	
	// Update is called once per frame
	void Update ()
	{

	}
}
