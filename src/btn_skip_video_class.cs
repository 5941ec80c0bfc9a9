/*
 * Sets up the skip-video button and positions it 15 pixels in from the top-left corner of the
 * orthographic view. It passes sprites, atlas names, font settings and an XML label to
 * buttonfont_chang_img_behav, then calls SetInActive(false), and SetInActive(true) three seconds
 * later. mOnMouseDown asks VideoClass to close the video; VideoClass also calls it when playback
 * stops by itself.
 */
using UnityEngine;
using System.Collections;

public class btn_skip_video_class : MonoBehaviour {

	public Sprite SpriteNorm;
	public Sprite SpriteHover;
	public Sprite SpritePressed;
	public Sprite SpriteInActive;
	
	//----------------------------------
	private VideoClass PVideoScr;

	//----------------------------------
	private buttonfont_chang_img_behav PBtnImgChBehav;
	
	//----------------------
	void Awake()
	{
		GameObject objVideo = GameObject.Find("VideoQuadScr");
		PVideoScr = objVideo.GetComponent<VideoClass>();
	}
	//--------------------------
	void Start () 
	{
		StructDefineGuiBtnWithFont strDefText = new StructDefineGuiBtnWithFont();
		PBtnImgChBehav = gameObject.GetComponent<buttonfont_chang_img_behav>();
		
		strDefText.numAtlas = (int)MyTextures.b_share;
		strDefText.nameNorm = "skip_video";
		strDefText.nameHover = "skip_video_h";
		strDefText.namePressed = "skip_video_d";
		strDefText.nameInActive = "skip_video_i";
		
		//--------------
		float widthInPix = 2.0f*Camera.main.orthographicSize*Camera.main.aspect/Screen.width;
		float heightInPix = 2.0f*Camera.main.orthographicSize/Screen.height;
		Vector3 buf_vect3;
		// Half the sprite width plus 15 pixels, minus half the view width, puts the sprite's left
		// edge 15 pixels from the view's left edge when the camera sits at x 0; y does the same
		// from the top.
		buf_vect3.x = gameObject.GetComponent<SpriteRenderer>().bounds.size.x/2 + 
			15.0f * widthInPix -
				Camera.main.orthographicSize*Camera.main.aspect;
		
		buf_vect3.y = Camera.main.orthographicSize -
			(gameObject.GetComponent<SpriteRenderer>().bounds.size.y/2 +
				15.0f * heightInPix);
		
		buf_vect3.z = gameObject.transform.position.z;
		gameObject.transform.position = buf_vect3;
		//--------------
		strDefText.SpriteNorm = SpriteNorm;
		strDefText.SpriteHover = SpriteHover;
		strDefText.SpritePressed = SpritePressed;
		strDefText.SpriteInActive = SpriteInActive;
		//-------------------------------
		PBtnImgChBehav = gameObject.GetComponent<buttonfont_chang_img_behav>();
		
		strDefText.numAtlas = (int)MyTextures.b_share;
		strDefText.nameNorm = "skip_video";
		strDefText.nameHover = "skip_video_h";
		strDefText.namePressed = "skip_video_d";
		strDefText.nameInActive = "skip_video_i";
		//---------------
		strDefText.characterSize = 0.1f;
		strDefText.ColorHover = Color.white;
		strDefText.ColorInActive = Color.white;
		strDefText.ColorNormal = Color.white;
		strDefText.ColorPressed = Color.white;
		strDefText.fontSize = 24;
		strDefText.fontStyle = FontStyle.Bold;
		strDefText.bCopyTag = false;
		strDefText.bMakeAsChild = true;
		strDefText.fontTemplateType = En_typeFontTemplate.georgia_font;
		strDefText.textRotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);
		strDefText.posOffset = new Vector3(0.1f,0.0f,0.0f);
		//---------
		xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "btn_skip_video");
		
		// The label comes from the name attribute of the btn_skip_video tag in the interfaces XML,
		// and is empty when that read fails.
		if(xml_processing.GetLastXmlOperState())
		{
			strDefText.Text = xml_processing.GetXmlAttrValue("name");
		}
		else
			strDefText.Text = string.Empty;
		//---------
		PBtnImgChBehav.InitMyButton(strDefText);
		
		//-------------------------
		button_scale_behav scriptComponent = gameObject.GetComponent<button_scale_behav>();
		scriptComponent.InitMyButton(0.1f,1.07f);
		//-----------------
		PBtnImgChBehav.SetInActive(false);
		StartCoroutine(EnableBtnSkipVideoCoroutine());
	}
	//----------------
	IEnumerator EnableBtnSkipVideoCoroutine()
	{
		yield return new WaitForSeconds(3.0f);
		PBtnImgChBehav.SetInActive(true);
	}
	//---------------
	public void mOnMouseDown()
	{
		// CloseVideoPlaying returns at once while a close is running, so a second call only
		// repeats SetInActive(false).
		Debug.Log("in mOnMouseDown " + gameObject.name);
		PVideoScr.CloseVideoPlaying();
		PBtnImgChBehav.SetInActive(false);
	}
}
