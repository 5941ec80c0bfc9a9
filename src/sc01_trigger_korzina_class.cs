/*
 * Click area that discards a held item or else starts processing on the control. Every accepted
 * click plays a sound. If f_molotok or f_kirpich marks a held item, that item is detached, hidden
 * and its flag cleared. With neither flag set, korzina_processing on the control is called.
 */
using UnityEngine;
using UnityEngine.UI;

public class sc01_trigger_korzina_class : MonoBehaviour
{
	private sc01_control_class Psc01_control_class;
	public GameObject ObjCtrlMinigame;
	
	private sc01_analiz_class Panaliz;
	public GameObject analiz_obj;

	float TimeMDownFireOnce;
	
	Vector3 cur_mouse_pos;
	
	// Use this for initialization
	void Start ()
	{
		Psc01_control_class = ObjCtrlMinigame.GetComponent<sc01_control_class> ();
		Panaliz = analiz_obj.GetComponent<sc01_analiz_class> ();
	}
	
	void OnMouseDown()
	{
		// The debounce here is 0.05 s, shorter than the 0.11 s used by the sprite buttons.
		if (TimeMDownFireOnce + 0.05f < Time.time)
		{
			if (GUIUtility.hotControl == 0)
			{
				ManagerSound.PlaySound ("korzina", 2);

				// The held-item flags are checked first, so korzina_processing never runs while
				// either flag is set.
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
				else
				{
					Psc01_control_class.korzina_processing ();
				}
			}
			
			TimeMDownFireOnce = Time.time;
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
