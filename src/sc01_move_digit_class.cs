/*
 * Slides one spawned glyph in a straight line from pos_begin to pos_end at one unit per second,
 * then destroys it; both positions must be set before start_move, whose f_move flag Update polls
 * each frame.
 */
using UnityEngine;




public class sc01_move_digit_class : MonoBehaviour {

	private float  dist;
	private float  koeff;
	public int f_move;
	public Vector3 pos_begin;
	public Vector3 pos_end;
	private Vector3 pos_current_v3;
	private float  startMoveTime;
	private float  move_distance;
	private float  move_time;





	void Start () {

	}

	public void start_move () {
	 
		move_distance   = Vector3.Distance(pos_begin, pos_end);
		// Zero distance makes koeff infinite or NaN, which fails koeff < 1 and ends the move on
		// the first Update.
		move_time       = move_distance / 1f;
		startMoveTime   = Time.time;
		f_move          = 1;

		ManagerPackOperation.QueueAppearDisappearSprite(gameObject, 1.5f, 0f, false, false, false, false);
	}


	void Update () {
		if (f_move == 1) {
			koeff = (Time.time - startMoveTime) / move_time;
			if (koeff < 1f) {
				pos_current_v3 = Vector3.Lerp (pos_begin, pos_end, koeff);
			}else{
				pos_current_v3 = pos_end;
				f_move         = 0;
				ManagerPackOperation.RemoveFromQueueAppearDisappearPack(gameObject, false);
				after_open    ();
			}
			gameObject.transform.localPosition = pos_current_v3;
		}
	}


	void after_open () {
		Destroy (gameObject);
	}
}
