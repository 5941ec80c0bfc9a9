/*
 * Registers this particle object with ManagerHog, keeps it across scenes, and hides it.
 */
using UnityEngine;

public class particle_disappear_object_class : MonoBehaviour
{
	void Start () 
	{
		DontDestroyOnLoad(this.gameObject);
		ManagerHog.SetReferenceParticlesDissappearObject(this.gameObject);

		this.gameObject.SetActive(false);
	}
};
