/*
 * Main click area that forwards clicks to the control. A set f_molotok goes to molotok_pressed,
 * and a set f_kirpich goes to kirpich_pressed. Otherwise, when f_attached is nonzero, the mouse
 * position in world space goes to trigger_pressed.
 */
using UnityEngine;
using UnityEngine.UI;

public class sc01_trigger_main_class : MonoBehaviour
{
	private sc01_control_class Psc01_control_class;
	public GameObject ObjCtrlMinigame;
	float TimeMDownFireOnce;
	Vector3 cur_mouse_pos;

	// Use this for initialization
	void Start ()
	{
		Psc01_control_class = ObjCtrlMinigame.GetComponent<sc01_control_class> ();
	}

	void OnMouseDown()
	{
		if (TimeMDownFireOnce + 0.05f < Time.time)
		{
			if (GUIUtility.hotControl == 0)
			{
				if (Psc01_control_class.f_molotok == 1)
				{
					Psc01_control_class.molotok_pressed ();
					// Returning here, and at the f_attached check below, skips refreshing
					// TimeMDownFireOnce, so these clicks do not start the 0.05 s wait.
					return;
				}

				if (Psc01_control_class.f_kirpich == 1)
				{
					Psc01_control_class.kirpich_pressed ();
					return;
				}

				if (Psc01_control_class.f_attached == 0)
					return;
				
				cur_mouse_pos =	Camera.main.ScreenToWorldPoint (Input.mousePosition);

				Psc01_control_class.trigger_pressed (cur_mouse_pos);
			}

			TimeMDownFireOnce = Time.time;
		}
	}

	// Update is called once per frame
	void Update ()
	{

	}
}
