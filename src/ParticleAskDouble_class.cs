/*
 * Keeps this object alive across scene loads and starts it hidden.
 */
using UnityEngine; 

public class ParticleAskDouble_class : MonoBehaviour 
{
	void Start()
	{  
		DontDestroyOnLoad(this.gameObject);
		gameObject.SetActive(false);
		
	}
}
