/*
 * Turns this object 90 degrees about z once start_move is called, stepping each frame and clamping
 * at the target, then releases the full mouse lock.
 */
using UnityEngine;

public class sc01_detal_rotate_class : MonoBehaviour {

	float startMoveTime;
	float koeff;
	
	public int f_move;
	
	float angel;
	float angel_max;
	
	void Start () {
	}
	
	public void start_move(){
		startMoveTime = Time.time;
		f_move = 1;		
		
		angel = gameObject.transform.eulerAngles.z;		
		angel_max = angel + 90.0f;		
	}
	
	void Update () {
	
		if(f_move == 1){
		
			// The step uses time since start_move, not frame delta: 0.015 s in, a frame adds 5
			// degrees.
			angel += (Time.time - startMoveTime)/0.003f;
			
			if(angel >= angel_max){
				
				angel = angel_max;
				f_move = 0;	

				ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.full, null);
			}
			
			gameObject.transform.rotation = Quaternion.Euler(0.0f, 0.0f, angel);		

		}
	}
	
}
