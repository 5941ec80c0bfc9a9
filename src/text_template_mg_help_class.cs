/*
 * Registers the minigame help text, keeps it across scene loads and hides it until needed.
 */
using UnityEngine;

public class text_template_mg_help_class : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		DontDestroyOnLoad(gameObject);
		ManagerMinigame.SetReferenceTextTemplateMgHelp(gameObject);
		gameObject.SetActive(false);
	}
}
