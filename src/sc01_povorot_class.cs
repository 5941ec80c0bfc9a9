/*
 * A clickable sprite button that gives only visual and audio feedback. Hovering swaps in the glow
 * sprite and leaving restores the normal one. A click shows the pressed sprite, plays a sound and
 * schedules reset_back to restore the normal sprite 0.2 s later.
 */
using UnityEngine;
using UnityEngine.UI;

public class sc01_povorot_class : MonoBehaviour
{
	public int num_povorot;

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
		// Clicks closer than 0.11 s to the last accepted one are dropped. The timestamp is
		// refreshed even when an IMGUI control holds the mouse, so such a click still restarts the
		// wait.
		if (TimeMDownFireOnce + 0.11f < Time.time)
		{
			if (GUIUtility.hotControl == 0)
			{
				gameObject.GetComponent<SpriteRenderer> ().sprite = reset_push;
				Invoke ("reset_back", 0.2f);
				ManagerSound.PlaySound ("reset", 2);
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
