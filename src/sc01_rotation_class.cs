/*
 * Spins the object without end about the Z axis. start_move sets the period of one full turn to
 * 360 / speed seconds, and Update maps the elapsed time to an angle, starting a new cycle once it
 * reaches 360 degrees.
 */
using UnityEngine;
using UnityEngine.UI;

public class sc01_rotation_class : MonoBehaviour
{
	public int speed;
	
	float TimeToGo;
	float angel;
	
	float startMoveTime;
	float move_distance;
	float move_time;
	float koeff;
	
	// Use this for initialization
	void Start ()
	{
		angel = 0;

		start_move ();
	}
	
	public void start_move()
	{
		move_distance = 360;
		// With speed 90 a turn takes 4 s. With speed 0 the period is infinite, so the angle stays
		// at 0.
		move_time = move_distance / speed;
		
		startMoveTime = Time.time;
	}	
	
	// Update is called once per frame
	void Update ()
	{
		koeff = (Time.time - startMoveTime) / move_time;
		
		angel = koeff * 360;
		
		if (angel >= 360)
		{
			angel = 0;
			startMoveTime = Time.time;
		}
		
		gameObject.transform.rotation = Quaternion.Euler (0.0f, 0.0f, angel);
	}
}
