/*
 * Registers this particle object with ManagerHog, keeps it across scenes, and hides it.
 */
using UnityEngine;

public class particle_apply_object_class : MonoBehaviour
{
	void Start () 
	{
		DontDestroyOnLoad(this.gameObject);
		ManagerHog.SetReferenceParticlesSupplyObject(this.gameObject);

		this.gameObject.SetActive(false);
	}
};
