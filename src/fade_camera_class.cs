/*
 * Registers this object's camera with ManagerGlobaLFunc as the fade camera, keeps it across scenes
 * and leaves it disabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class fade_camera_class : MonoBehaviour 
{

	ManagerGlobaLFunc PMClobalFunc;

	void Start(){
		PMClobalFunc = ManagerGlobaLFunc.Instance;
		PMClobalFunc.SetReferenceFadeCamera (gameObject.GetComponent<Camera> ());
		DontDestroyOnLoad (gameObject);
		GetComponent<Camera> ().enabled = false;
	}

}
