/*
 * Keeps this particle object across scene loads, with its particles stopped and the object
 * deactivated.
 */
using UnityEngine;

public class particle_active_obj_blink_class : MonoBehaviour
{
    void Start()
    {
        DontDestroyOnLoad(gameObject);
        if (GetComponent<ParticleSystem>().isPlaying)
            GetComponent<ParticleSystem>().Stop();
        gameObject.SetActive(false);
    }
}
