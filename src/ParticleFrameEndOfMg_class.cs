/*
 * Keeps this object alive across scene loads, registers it with ManagerDialog, then hides it.
 */
using UnityEngine;

public class ParticleFrameEndOfMg_class : MonoBehaviour
{
	void Start () 
	{
		DontDestroyOnLoad(gameObject);
		ManagerDialog.SetReferenceParticleFrameEndOfMg(gameObject);
		
		gameObject.SetActive(false);
	}
}
