/*
 * Tilts the object about z to about 7 degrees and back to 0 after start_rotate raises f_rotate.
 * Update adds or subtracts elapsed time / 0.025, i.e. 40 degrees per second, and resets
 * startMoveTime every frame.
 */
using UnityEngine;








public class sc01_plitka_rotate_class : MonoBehaviour {


	public int f_rotate;
	private Vector3 pos_current_v3;
	private float   startMoveTime;
	private float   move_distance;
	private float   move_time;
	private float   angel;
	private int     direction;




	void Start () {

	}


	public void start_rotate () {

		direction	  = 0;
		angel		  = 0f;
		startMoveTime = Time.time;
		f_rotate      = 1;
	}


	void Update () {
		if (f_rotate == 1) {
			if (direction == 0) {
				angel = angel + ((Time.time - startMoveTime) / 0.025f);
				// The last step can overshoot 7, e.g. 6.5 plus a 0.8 step gives 7.3 before turning
				// back.
				if (angel >= 7f) {
					direction = 1;
				}
				startMoveTime = Time.time;
				gameObject.transform.rotation = Quaternion.Euler(0, 0, angel);
			}else{
				angel = angel - ((Time.time - startMoveTime) / 0.025f);
				if (angel <= 0f) {
					angel          = 0f;
					direction      = 0;
					f_rotate       = 0;
				}
				startMoveTime = Time.time;
				gameObject.transform.rotation = Quaternion.Euler(0, 0, angel);
			}
		}
	}
}
