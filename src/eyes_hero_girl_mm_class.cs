/*
 * Keeps the eye overlay hidden except while a blink plays.
 */
using UnityEngine;

public class eyes_hero_girl_mm_class : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
		gameObject.SetActive(false);
	}
	
	private void OnEndBlinkEyes()
	{
		gameObject.SetActive(false);
	}
}
