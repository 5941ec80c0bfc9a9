/*
 * Triggers an eye blink every 3.5 seconds by showing the eyes and firing their animator trigger.
 */
using UnityEngine;
	
public class hero_girl_mm_class : MonoBehaviour 
{
	public GameObject ObjEyes;
	
	// Use this for initialization
	void Start () 
	{
		Invoke("BlinkEyes", 3.5f);
	}
	
	void BlinkEyes()
	{
		ObjEyes.SetActive(true);
		ObjEyes.GetComponent<Animator>().SetTrigger("F_start_blink_eyes");
		Invoke("BlinkEyes", 3.5f);
	}
}
