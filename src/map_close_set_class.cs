/*
 * Sets up the map's close button. It stays invisible and disabled until the map has finished
 * opening, and then fades in.
 */
using UnityEngine;
using System.Collections;
	
public class map_close_set_class : MonoBehaviour
{
	public Sprite SpriteNorm;
	public Sprite SpriteHover;
	public Sprite SpritePressed;
	public Sprite SpriteInActive;
	
	// Use this for initialization
	IEnumerator Start() 
	{
		button_chang_img_behav PBtnImgChBehav = gameObject.GetComponent<button_chang_img_behav>();
		StructDefineGuiBtn StrDef;
		
		StrDef.SpriteNorm = SpriteNorm;
		StrDef.SpriteHover =  SpriteHover;
		StrDef.SpritePressed = SpritePressed;
		StrDef.SpriteInActive = SpriteInActive;
		
		//interface atlas number
		StrDef.numAtlas = 14;
		
		StrDef.nameNorm = "map_close";
		StrDef.nameHover = "map_close_h";
		StrDef.namePressed = "map_close_d";
		StrDef.nameInActive = "map_close_i";
		
		PBtnImgChBehav.InitMyButton(StrDef);
		
		button_scale_behav PBtnScaleBehav = gameObject.GetComponent<button_scale_behav>();
		
		PBtnScaleBehav.InitMyButton(0.1f, 1.07f);
		
		PBtnImgChBehav.SetInActive(false);
		
		// An alpha of zero hides the sprite until the fade below runs.
		GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 0f);
		
		// The button waits for mapscene_camera's fade-in to clear F_map_opening, then 0.1 s more,
		// before it is enabled.
		while(ManagerMap.F_map_opening)
			yield return null;
		
		yield return new WaitForSeconds(0.1f);
		PBtnImgChBehav.SetInActive(true);
		
		ManagerPackOperation.QueueAppearDisappearSprite(gameObject, 0.6f, 1.0f, true);
		if(!ManagerGlobaLFunc.WideScreenMode)
		{
			Vector3 pos_v3 = transform.position;
			pos_v3.x -= 1.71f;
			transform.position = pos_v3;
		}
	}
	
	/// <summary>
	/// Returns to the scene that map_camera stored in scene_return when the map was opened.
	/// </summary>
	void mOnMouseDown()
	{
		ManagerMap.CloseMap();
	}	
}
