/*
 * Swaps in the current language's main-menu logo from Resources, and keeps the existing sprite if
 * none is found.
 */
using UnityEngine;
	
public class title_game_class : MonoBehaviour 
{
	Sprite SpriteTitle;
	
	// Use this for initialization
	void Start () 
	{
		SpriteTitle = Resources.Load("" + UserDefinedClass.CurLanguage + "/mm_logo", typeof(Sprite)) as Sprite;
		if(SpriteTitle != null)
			GetComponent<SpriteRenderer>().sprite = SpriteTitle;
	}
}
