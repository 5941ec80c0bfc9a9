/*
 * Keeps the diary camera across scene loads. In Awake, which runs before any Start in the scene,
 * it sets the camera's aspect ratio and passes the camera to ManagerGlobaLFunc's diary camera
 * setup.
 */
using UnityEngine; 

public class diary_camera : MonoBehaviour 
{ 
    ManagerGlobaLFunc PMClobalFunc;
    
    void Awake()
    {
        DontDestroyOnLoad(this.gameObject);        
                                               	 
        PMClobalFunc = ManagerGlobaLFunc.Instance;
        ManagerGlobaLFunc.InitCameraAspectRatioOnStart(this.gameObject.GetComponent<Camera>()); 
        PMClobalFunc.InitSettingDiaryCamera(this.gameObject.GetComponent<Camera>());  
    }
}
