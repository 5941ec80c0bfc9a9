/*
 * Keeps this camera across scene loads, registers it with ManagerRenderMenuClass, then deactivates
 * it.
 */
using UnityEngine;

public class texture_camera : MonoBehaviour
{
	void Awake()
	{
		DontDestroyOnLoad(this.gameObject);
		ManagerRenderMenuClass.SetReferenceTextureCamera(this.gameObject.GetComponent<Camera>());
		this.gameObject.SetActive(false);
	}
}
