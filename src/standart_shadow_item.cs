/*
 * Registers its object with ManagerHog as a shadow hog object, then hides it.
 */
using UnityEngine;
public class standart_shadow_item : MonoBehaviour {
	
	void Awake(){
		ManagerHog.RegisterAsShadowHogObject(gameObject);
		gameObject.SetActive(false);
	}

}
