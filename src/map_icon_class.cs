/*
 * Sets up a scene icon on the map as a scaling image button. Releasing the icon closes the map and
 * loads the scene the icon stands for.
 */
using UnityEngine;

public class map_icon_class : MonoBehaviour
{
	public Sprite SpriteNorm;
	public Sprite SpriteHover;
	public Sprite SpritePressed;
	public Sprite SpriteInActive;
	
	ManagerGlobaLFunc PMClobalFunc;
	
	// Use this for initialization
	void Start () 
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
		
		PBtnScaleBehav.InitMyButton(0.1f, 1.15f);
		
		PMClobalFunc = ManagerGlobaLFunc.Instance;
	}
	
	void mOnMouseUp()
	{
		// mapscene_camera names each icon icon_ plus its scene name. Stripping the prefix turns
		// icon_scene03 into scene03, the scene to load.
		string scene = gameObject.name.Replace("icon_", string.Empty);
		
		Camera.main.gameObject.GetComponent<mapscene_camera>().StartCloseMap(scene);
	}
}
