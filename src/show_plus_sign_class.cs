/*
 * Hides its own object when onDisappearEnd is called.
 */
using UnityEngine;

public class show_plus_sign_class : MonoBehaviour
{
	private void onDisappearEnd()
	{
		gameObject.SetActive(false);
	}
};
