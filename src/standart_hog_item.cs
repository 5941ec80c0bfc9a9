/*
 * Registers its object with ManagerHog as a fly hog object when awakened.
 */
using UnityEngine;

public class standart_hog_item : MonoBehaviour {
	
	void Awake(){
		ManagerHog.RegisterAsFlyHogObject(gameObject);
		
	}
}
