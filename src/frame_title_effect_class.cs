/*
 * Makes a frame object follow the mouse. Each frame it is placed at the cursor's world point,
 * offset upward.
 */
using UnityEngine;

public class frame_title_effect_class : MonoBehaviour {

	// Use this for initialization
	void Start () {
		ManagerDialog.SetReferenceFrameEffectTitle(gameObject);

		DontDestroyOnLoad(gameObject);
		gameObject.SetActive(false);
	
	}
	
	// Update is called once per frame
	void Update () {
		Vector3 prevPos_v3=ManagerGlobaLFunc.PInterfaceCamera.ScreenToWorldPoint(Input.mousePosition);
		// The interface camera's point is shifted by the main camera's position, and the frame
		// keeps its own z.
		prevPos_v3+=Camera.main.transform.position;
		prevPos_v3.z=transform.position.z;
		prevPos_v3.y+=0.3f;
		transform.position=prevPos_v3;
	}


	void OnEndDisappear()
	{
		gameObject.SetActive(false);
	}
}
