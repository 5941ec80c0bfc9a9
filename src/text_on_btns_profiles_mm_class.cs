/*
 * Awake records the start position, so SetInitialParameters can place the object at a correction
 * offset from it, at unit scale.
 */
using UnityEngine;

public class text_on_btns_profiles_mm_class : MonoBehaviour, I3dScaleInitParam
{
	Vector3 initial_position;
	
	// Use this for initialization
	void Awake () 
	{
        initial_position = transform.position;
	}
	
	public void SetInitialParameters(Vector3 CorrectV3)
	{
		transform.position = CorrectV3 + initial_position;
		//scaling_correction
		transform.localScale = Vector3.one;
	}
}
