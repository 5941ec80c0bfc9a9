/*
 * Gives a camera main_camera's handler names, with bodies that do nothing.
 */
using UnityEngine;
using System.Collections.Generic; // For Dictionary

public class move_scene_camera : MonoBehaviour
{

    void OnScene_closed()
    {
    }

    void OnScene_opened()
    {
    }


    void OnMiniplan_opened()
    {

    }

    void OnMiniplan_closed()
    {
 
    }

   
}
