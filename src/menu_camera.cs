/*
 * Sets up a persistent menu camera: fixes its aspect ratio, hands it to ManagerGlobaLFunc for menu
 * settings, then disables it.
 */
using UnityEngine;

public class menu_camera : MonoBehaviour {
	private  ManagerGlobaLFunc PMClobalFunc = null;

	void Awake() 
	{
		DontDestroyOnLoad(this.gameObject);

		ManagerGlobaLFunc.InitCameraAspectRatioOnStart( GetComponent<Camera>() );

		PMClobalFunc = ManagerGlobaLFunc.Instance;
		PMClobalFunc.InitSettingMenuCamera( this.gameObject.GetComponent<Camera>() );
		
		gameObject.SetActive(false);
	}

};
