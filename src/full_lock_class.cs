/*
 * Scales a sprite that persists across scenes to cover the main orthographic camera's view, then
 * hides it.
 */
using UnityEngine;
using UnityEngine.UI;


public class full_lock_class : MonoBehaviour {

	void Awake(){
		DontDestroyOnLoad (gameObject);
	}

	// Use this for initialization
	void Start () {
		
		float currentWidth = GetComponent<Renderer>().bounds.size.x;
		float currentHeight = GetComponent<Renderer>().bounds.size.y;
		float camHeight = Camera.main.orthographicSize;


		Vector3 v3_newScale = transform.localScale;

		// The view is 2*size tall and 2*size*aspect wide. With size 5, aspect 1.6 and bounds 4
		// wide at scale 1, the x scale becomes 2*8/4 = 4.
		v3_newScale.x = 2f * ((Camera.main.aspect * camHeight) / currentWidth) * transform.localScale.x;
		v3_newScale.y = 2f * (camHeight / currentHeight) * transform.localScale.y;
		transform.localScale = v3_newScale;

		gameObject.GetComponent<SpriteRenderer> ().enabled = false;

		gameObject.SetActive (false);

	}
	
}
