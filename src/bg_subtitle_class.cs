/*
 * Stretches the subtitle background sprite to the full view width, keeping its height, then hides
 * it until VideoClass activates it.
 */
using UnityEngine;

public class bg_subtitle_class : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		float spriteWidth = gameObject.GetComponent<SpriteRenderer>().bounds.size.x;

		Vector3 vect3 = transform.localScale;
		vect3.x *= 2.0f * Camera.main.orthographicSize * Camera.main.aspect / spriteWidth;
		transform.localScale = vect3;
		
		gameObject.SetActive(false);
	}
}
