/*
 * Registers this persistent particle object globally in Awake and then hides it until it is
 * needed.
 */
using UnityEngine;
using UnityEngine.UI;

public class blink_particle_class : MonoBehaviour 
{
	void Awake(){
		DontDestroyOnLoad (gameObject);
		ManagerGlobaLFunc.SetRefObjBlinkActObjParticle (gameObject);
	}


    void Start()
    {
        gameObject.SetActive(false);
    }

}
