/*
 * Runs a MM:SS countdown shown on two TextMesh objects. start_timer draws the start values and
 * begins ticking, and Update removes one second per elapsed second. Below 20 s it moves the red
 * indicator into place, and below 10 s it beeps on every tick. At 00:00 it stops the pulse on the
 * indicator, makes it opaque, stops itself and calls time_ended on the control component. The
 * indicator's pulse is queued in Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class sc01_time_class : MonoBehaviour
{
	private sc01_control_class Psc01_control_class;
	public GameObject ObjCtrlMinigame;
	public GameObject time_red;
	public GameObject text_minute;
	public GameObject text_secunde;

	public int digit_min;
	public int digit_sec;

	public int f_timer_go;
	private float TimeToGo;
	// Use this for initialization
	void Start ()
	{
		Psc01_control_class = ObjCtrlMinigame.GetComponent<sc01_control_class> ();

		ManagerPackOperation.QueuePulseSprite (time_red, 1f, 1f, 1, 0, false, true, 1.0f);
	}

	public void start_timer()
	{
		TimeToGo = Time.time;

		f_timer_go = 1;

		text_minute.GetComponent<TextMesh>().text = digit_min.ToString ("D2");
		text_secunde.GetComponent<TextMesh>().text = digit_sec.ToString ("D2");
	}

	public void stop_timer()
	{
		f_timer_go = 0;
	}

	// Update is called once per frame
	void Update ()
	{
		if (f_timer_go == 1)
		{
			// A tick fires once more than a second has passed since the last one, and TimeToGo is
			// reset to the tick moment. For example, a tick at 1.02 s makes the next tick due
			// after 2.02 s.
			if (Time.time - TimeToGo > 1f)
			{
				digit_sec--;

				if ((digit_min == 0) && (digit_sec < 20))
				{
					time_red.transform.position = new Vector3 (2.1f, 3.08f, 189f);
				}

				if ((digit_min == 0) && (digit_sec < 10))
				{
					ManagerSound.PlaySound ("time_beep", 2);
				}

				// Borrowing works like this: 01:00 ticks to seconds -1 and becomes 00:59. At 00:00
				// the same underflow ends the countdown instead.
				if (digit_sec < 0)
				{
					if (digit_min == 0)
					{
						ManagerPackOperation.RemoveFromQueuePulsePack(time_red, false);

						// After the pulse is removed, alpha is forced to 1 so the indicator ends
						// fully visible.
						Color temp = time_red.GetComponent<SpriteRenderer> ().color;
						temp.a = 1;
						time_red.GetComponent<SpriteRenderer>().color = temp;

						ManagerSound.PlaySound ("time_end", 2);

						f_timer_go = 0;
						
						Psc01_control_class.time_ended ();

						// Returning here skips the seconds redraw, so the display keeps showing 00
						// instead of -1.
						return;
					} 
					else
					{
						digit_sec = 59;
						digit_min--;

						text_minute.GetComponent<TextMesh>().text = digit_min.ToString ("D2");
					}
				}

				text_secunde.GetComponent<TextMesh>().text = digit_sec.ToString ("D2");

				TimeToGo = Time.time;
			}
		}
	}
}
