/*
 * Keeps the main-scene hog particle object across scene loads, registers it with ManagerHog, then
 * hides it.
 */
using UnityEngine;
public class particle_hog_mainscene_class : MonoBehaviour {
	// Use this for initialization
	void Start () {
		DontDestroyOnLoad(gameObject);
		ManagerHog.SetReferenceHogParticlesMainScene(gameObject);
		gameObject.SetActive(false);
	}
}
