/*
 * On a Windows player in fullscreen, switches to windowed and waits two frames, then sets the game
 * resolution for this camera.
 */
using UnityEngine;
using System.Collections;


public class main_camera_splash : MonoBehaviour
{
    
     
    private IEnumerator Start()
    {
        if (Application.platform == RuntimePlatform.WindowsPlayer)
        {
            if (Screen.fullScreen)
		    {
                Screen.fullScreen = false;
                yield return null;
                yield return null;
            }
        }
      ManagerGlobaLFunc.InitGameResolutionOnStart(GetComponent<Camera>(), true);
   }

}
