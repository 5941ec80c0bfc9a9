/*
 * Scales the fade sprite to cover the whole orthographic view, with the same formula as the video
 * quad, then hides it; VideoClass reactivates it when closing.
 */
using UnityEngine;

public class fade_video_class : MonoBehaviour {

	// Use this for initialization
	void Start ()
	{
		float sizeX = gameObject.GetComponent<Renderer>().bounds.size.x;
		float sizeY = gameObject.GetComponent<Renderer>().bounds.size.y;
		
		float height;
		
		height = Camera.main.orthographicSize;
		
		Vector3 tempScale = transform.localScale;
		tempScale.x = 2.0f * ((Camera.main.aspect * height) / sizeX) * transform.localScale.x;
		tempScale.y = 2.0f * (height / sizeY) * transform.localScale.y;
		transform.localScale = tempScale;
		
		gameObject.SetActive(false);
	}
}
