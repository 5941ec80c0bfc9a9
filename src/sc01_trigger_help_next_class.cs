/*
 * Next-page button inside the help view. An accepted click shows the pressed sprite, plays the
 * click and reset sounds, and calls next_page on the help component found on ObjCtrlHelp in Start.
 * Hovering swaps between the glow and normal sprites.
 */
using UnityEngine;
using UnityEngine.UI;

public class sc01_trigger_help_next_class : MonoBehaviour
{
	private sc01_help_class Psc01_help_class;
	public GameObject ObjCtrlHelp;

	float TimeMDownFireOnce; 

	public Sprite reset_push;
	public Sprite reset_glow;
	public Sprite reset_normal;

	ManagerGlobaLFunc PMClobalFunc;
	
	// Use this for initialization
	void Start ()
	{
		PMClobalFunc = ManagerGlobaLFunc.Instance;

		Psc01_help_class = ObjCtrlHelp.GetComponent<sc01_help_class> ();
	}
	
	void OnMouseDown()
	{
		// Clicks within 0.11 s of the last accepted one are ignored, so a quick double click turns
		// only one page.
		if (TimeMDownFireOnce + 0.11f < Time.time)
		{
			if (GUIUtility.hotControl == 0)
			{
				ManagerSound.PlaySound ("click", 2);

				gameObject.GetComponent<SpriteRenderer> ().sprite = reset_push;
				Invoke ("reset_back", 0.2f);
				ManagerSound.PlaySound ("reset", 2);
				
				Psc01_help_class.next_page ();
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
