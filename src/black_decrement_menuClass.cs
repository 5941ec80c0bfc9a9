/*
 * Registers this object with MainMenuGlobClass on wake, then keeps it across scenes, hidden, and
 * later places it at a given offset from its starting position.
 */
using UnityEngine;

public class black_decrement_menuClass : MonoBehaviour, I3dScaleInitParam
{
	private  Vector3 initial_position;

	void Awake () 
	{
		MainMenuGlobClass.SetReferenceBlackDecrement( gameObject );
	}

	void Start () 
	{
		initial_position = transform.position;
		
		DontDestroyOnLoad(gameObject);
		gameObject.SetActive(false);
	}

	public void SetInitialParameters( Vector3 CorrectV3 ) 
	{
		transform.position = CorrectV3 + initial_position;
		transform.localScale = Vector3.one;
	}
};
