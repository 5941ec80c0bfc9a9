/*
 * Plays a full-screen intro movie from Resources with its sound, shows timed subtitles read from
 * the intro_video XML, and on close squashes the quad vertically before loading the next scene.
 * Awake looks up the fade sprite, skip button and subtitle objects by name. Start fits the quad to
 * the orthographic view, parses the subtitles, starts the movie and, when subtitles exist, the
 * ShowSubtitle coroutine. CloseVideoPlaying sets a flag that Update turns into a 31-frame scale
 * animation ending in a scene change. When the movie is not playing, Update calls the skip
 * button's mOnMouseDown once, so a natural end and a skip share one closing path.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Xml;
using UnityEngine.UI;

public class VideoClass : MonoBehaviour {
	//----------------------------------
	private ManagerGlobaLFunc PMClobalFunc;

	//-------------------------------
	private UnityEngine.MovieTexture movTexture;
	
	//------------------------------
	private bool F_start_closing = false;
	
	//-------------------------------
	private UnityEngine.Vector3 startScale;
	
	//--------------------------------
	private int countClosing = 0;
	
	//----------------------------------
	private GameObject ObjFadeSp;
	
	//----------------------------
	private Animator animator_fade_sp;
	
	//-------------
	private bool F_need_closing_on_end = false;
	
	//--------------------------
	private btn_skip_video_class PVideoBtnClass;
	
	//----------------------------------
	private GameObject ObjBgSubtitleVideo;
	
	//------------------------
	private GameObject ObjTextSubtitleVideo;
	
	//-----------------------
	private GameObject ObjTextSubtitleVideo2;
	
	//------------------
	private text_subtitle_class TextSubtitleComp;
	
	//----------------------
	private text_subtitle_class TextSubtitleComp2;
	
	//---------
	private enum En_stateSubT {fadeIn, showing, fadeOut};
	
	//----------------------
	private int CurSubtitleCount;
	
	//--------------
	private En_stateSubT stateSubT;
	
	//--------------------------------
	private string nameVideo;
	
	//-------------------------
	public System.Collections.Generic.List<SubtitleMemberClass> ListSubTitle;

	// Use this for initialization
	void Awake () 
	{
		// Lookups happen in Awake because GameObject.Find only returns active objects, and the
		// fade sprite, subtitle background and text objects deactivate themselves in their own
		// Start.
		ObjFadeSp = GameObject.Find("FadeVideo");
		animator_fade_sp = ObjFadeSp.GetComponent<Animator>();
		
		F_need_closing_on_end = false;
		
		GameObject ObjBtnSkipVideo = GameObject.Find("Btn_skip_video");
		PVideoBtnClass = ObjBtnSkipVideo.GetComponent<btn_skip_video_class>();
		ListSubTitle = new System.Collections.Generic.List<SubtitleMemberClass>();

		ObjBgSubtitleVideo = GameObject.Find("BgSubtitleVideo");
		ObjTextSubtitleVideo = GameObject.Find("TextSubTitle");
		TextSubtitleComp = ObjTextSubtitleVideo.GetComponent<text_subtitle_class>();

		ObjTextSubtitleVideo2 = GameObject.Find("TextSubTitle2");
		TextSubtitleComp2 = ObjTextSubtitleVideo2.GetComponent<text_subtitle_class>();
	}
	//----------------------
	void Start () 
	{
		// Scales the quad so its bounds span the whole orthographic view; e.g. size 5, aspect 1.6
		// and bounds width 2 at scale 1 give x scale 2*(1.6*5)/2 = 8, a width of 16 units.
		float sizeX = gameObject.GetComponent<Renderer>().bounds.size.x;
		float sizeY = gameObject.GetComponent<Renderer>().bounds.size.y;
		
		float height;
		
		height = Camera.main.orthographicSize;
		
		Vector3 tempScale = transform.localScale;
		tempScale.x = 2.0f * ((Camera.main.aspect * height) / sizeX) * transform.localScale.x;
		tempScale.y = 2.0f * (height / sizeY) * transform.localScale.y;
		transform.localScale = tempScale;

		GetSubtitlesFromXml();

		// Set before the early returns below, because the closing path in Update still needs it
		// when no movie is loaded.
		PMClobalFunc = ManagerGlobaLFunc.Instance;
		
		nameVideo = UserDefinedClass.GetNameVideoFile();
		// With no name, or a missing resource below, the movie never plays, so the first Update
		// sees IsVideoPlaying false and closes at once.
		if(nameVideo.Length == 0)
			return;


		PMClobalFunc.ShowUserControls(false,false,false,false);

		//--------------------------------------------
		string fullFileName = "Images/Video/"+nameVideo;
		movTexture = (UnityEngine.MovieTexture)Resources.Load(fullFileName, typeof(UnityEngine.MovieTexture)) as UnityEngine.MovieTexture;
		
		if(movTexture == null)
			return;
		
		gameObject.GetComponent<Renderer>().material.mainTexture = movTexture;
		
		AudioSource audioObj = gameObject.GetComponent<AudioSource>();
		
		if(audioObj == null)
		{
			audioObj = gameObject.AddComponent<AudioSource>();
		}
		audioObj.clip = movTexture.audioClip;
		
		if(!ManagerGlobaLFunc.PStrCurThrowScenes.musicMuting)
		{
			audioObj.volume = ManagerGlobaLFunc.PStrCurThrowScenes.musicVolume;
		}
		else
		{
			audioObj.volume = 0.0f;
		}
		movTexture.Play();
		audioObj.Play();

		if(ListSubTitle.Count == 0)
			return;
		
		CurSubtitleCount = 0;
		stateSubT = En_stateSubT.fadeIn;
		StartCoroutine(ShowSubtitle());
		
	}
	//----------------------
	private IEnumerator ShowSubtitle() 
	{
		// Subtitle times count from the moment playback really starts, not from Start.
		while (!IsVideoPlaying())
		{
			yield return new WaitForEndOfFrame();
		}
		
		// Times are in milliseconds; a timeBegin of 2500 waits 2.5 s before the first subtitle.
		yield return new WaitForSeconds(ListSubTitle[0].timeBegin/1000.0f);
		
		// Each pass runs one state, waits inside it, then leaves the switch; the next pass runs
		// the state that was set before the wait.
		while(CurSubtitleCount < ListSubTitle.Count)
		{
			switch(stateSubT)
			{
			case En_stateSubT.fadeIn:
				ObjBgSubtitleVideo.SetActive(true);
				ObjTextSubtitleVideo.SetActive(true);
				ObjTextSubtitleVideo2.SetActive(true);

				ObjBgSubtitleVideo.GetComponent<SpriteRenderer>().color = ListSubTitle[CurSubtitleCount].colorBgnd;
				ObjTextSubtitleVideo.GetComponent<TextMesh>().color = ListSubTitle[CurSubtitleCount].colorText;
				ObjTextSubtitleVideo2.GetComponent<TextMesh>().color = ListSubTitle[CurSubtitleCount].colorText;

				string sp = ListSubTitle[CurSubtitleCount].text;
				string[] buf = sp.Split(new string[]{" "}, StringSplitOptions.None);
				TextMesh textMeshComp = ObjTextSubtitleVideo.GetComponent<TextMesh>();
				textMeshComp.text = string.Empty;
				ObjTextSubtitleVideo2.GetComponent<TextMesh>().text = string.Empty;

				Bounds boun = ObjTextSubtitleVideo.GetComponent<MeshRenderer>().bounds;
				string firstStep = string.Empty;
				string secondStep = string.Empty;
				// Line width limit: the background width minus one world unit.
				float sizeRect = ObjBgSubtitleVideo.GetComponent<SpriteRenderer>().bounds.size.x - 1.0f;
				int k;
				// Greedy word wrap: words are added one at a time and the rendered bounds
				// measured. On the first overflow the last fitting text is restored, and k points
				// to the first word left out. For words A B C where ' A B' fits and ' A B C' does
				// not, line one is ' A B' and k is 2. If the first word alone overflows, line one
				// stays empty.
				for(k = 0; k < buf.Length; k++)
				{
					firstStep += " " + buf[k];
					textMeshComp.text = firstStep;
					boun = ObjTextSubtitleVideo.GetComponent<MeshRenderer>().bounds;
					if(boun.size.x < sizeRect)
					{
						secondStep = firstStep;
					}
					else
					{
						textMeshComp.text = secondStep;
						break;
					}
				}
				//------------ split text in subtitle2  -------------
				if(k < buf.Length)
				{
					firstStep = string.Empty;
					for(int i = k; i < buf.Length; i++)
					{
						firstStep += " "+ buf[i];
					}
					ObjTextSubtitleVideo2.GetComponent<TextMesh>().text = firstStep;
				}


				//--------------------------------------------------
				Vector3 vect3;
				// vertPosition 1 puts the background at y 0, 2 sets it flush against the top edge
				// of the view, and any other value flush against the bottom; the text y values are
				// fixed per case.
				if(ListSubTitle[CurSubtitleCount].vertPosition == 1)
				{
					vect3 = ObjBgSubtitleVideo.transform.position;
					vect3.y = 0.0f;
					ObjBgSubtitleVideo.transform.position = vect3;
					
					vect3 = ObjTextSubtitleVideo.transform.position;
					vect3.y = 0.7f;
					ObjTextSubtitleVideo.transform.position = vect3;

					vect3 = ObjTextSubtitleVideo2.transform.position;
					vect3.y = 0.15f;
					ObjTextSubtitleVideo2.transform.position = vect3;
				}
				else if(ListSubTitle[CurSubtitleCount].vertPosition == 2)
				{
					vect3 = ObjBgSubtitleVideo.transform.position;
					vect3.y = Camera.main.orthographicSize - 
						ObjBgSubtitleVideo.GetComponent<SpriteRenderer>().bounds.size.y/2.0f;
					ObjBgSubtitleVideo.transform.position = vect3;
					
					vect3 = ObjTextSubtitleVideo.transform.position;
					vect3.y = 3.6f;
					ObjTextSubtitleVideo.transform.position = vect3;

					vect3 = ObjTextSubtitleVideo2.transform.position;
					vect3.y = 3.05f;
					ObjTextSubtitleVideo2.transform.position = vect3;
				}
				else
				{
					vect3 = ObjBgSubtitleVideo.transform.position;
					vect3.y = -Camera.main.orthographicSize + 
						ObjBgSubtitleVideo.GetComponent<SpriteRenderer>().bounds.size.y/2.0f;
					ObjBgSubtitleVideo.transform.position = vect3;
					
					vect3 = ObjTextSubtitleVideo.transform.position;
					vect3.y = -2.75f;
					ObjTextSubtitleVideo.transform.position = vect3;

					vect3 = ObjTextSubtitleVideo2.transform.position;
					vect3.y = -3.3f;
					ObjTextSubtitleVideo2.transform.position = vect3;
				}
				//------------------------------
				stateSubT = En_stateSubT.showing;
				// speedFading is already in seconds here, so the fade and the wait last the same
				// time.
				TextSubtitleComp.StartFadeIn(ListSubTitle[CurSubtitleCount].speedFading);
				TextSubtitleComp2.StartFadeIn(ListSubTitle[CurSubtitleCount].speedFading);
				yield return new WaitForSeconds(ListSubTitle[CurSubtitleCount].speedFading);

				break;

			case En_stateSubT.showing:
				stateSubT = En_stateSubT.fadeOut;
				// Holds for timeEnd minus timeBegin on top of the fade-in: begin 2000, end 5000
				// and a 500 ms fade give 0.5 s in, 3 s hold, then 0.5 s out.
				yield return new WaitForSeconds((ListSubTitle[CurSubtitleCount].timeEnd-ListSubTitle[CurSubtitleCount].timeBegin)/1000.0f);
				break;

			case En_stateSubT.fadeOut:
				TextSubtitleComp.StartFadeOut(ListSubTitle[CurSubtitleCount].speedFading);
				TextSubtitleComp2.StartFadeOut(ListSubTitle[CurSubtitleCount].speedFading);
				yield return new WaitForSeconds(ListSubTitle[CurSubtitleCount].speedFading);
				ObjBgSubtitleVideo.SetActive(false);
				CurSubtitleCount++;
				stateSubT = En_stateSubT.fadeIn;
				if(CurSubtitleCount < ListSubTitle.Count)
				{
					// The gap is the next timeBegin minus the previous timeEnd, e.g. 6000 after
					// 5000 waits 1 s; fade times come on top of these numbers.
					yield return new WaitForSeconds((ListSubTitle[CurSubtitleCount].timeBegin-ListSubTitle[CurSubtitleCount-1].timeEnd)/1000.0f);
				}
				break;
			}
		}
	}
	//----------------------
	private void GetSubtitlesFromXml()
	{
		// Reads tags phraze0, phraze1 and so on until a read reports failure, so entries must be
		// numbered consecutively from 0; a gap ends the list.
		int j = 0;
		
		string sPrefix = "phraze";
		string numLabel = sPrefix+j;
		
		xml_processing.ReadTagFromXmlFile(En_typeXml.intro_video, numLabel);
		
		while(xml_processing.GetLastXmlOperState())
		{
			XmlAttributeCollection attrColl = xml_processing.GetXmlTagAttributes();
			
			SubtitleMemberClass mem = new SubtitleMemberClass();
			
			// Every attribute is required: GetNamedItem returns null for a missing one, and a
			// non-numeric value makes the Parse calls throw.
			mem.text = attrColl.GetNamedItem("text").Value;
			mem.font = attrColl.GetNamedItem("font").Value;
			mem.fontSize = int.Parse(attrColl.GetNamedItem("fontSize").Value);
			mem.alignment = int.Parse(attrColl.GetNamedItem("alignment").Value);
			// Only the fade speed is converted from milliseconds to seconds here; begin and end
			// stay in milliseconds until the waits.
			mem.speedFading = float.Parse(attrColl.GetNamedItem("speedFading").Value)/1000.0f;
			mem.timeBegin = int.Parse(attrColl.GetNamedItem("timeBegin").Value);
			mem.timeEnd = int.Parse(attrColl.GetNamedItem("timeEnd").Value);
			mem.vertPosition = int.Parse(attrColl.GetNamedItem("vertPosition").Value);
			//-------------------
			int ilast,ilast2;
			string strBuf,strBuf2;
			
			// A colour is four space-separated 0-255 numbers, red green blue alpha, peeled from
			// the end: '255 200 100 128' gives a about 0.5, b about 0.39, g about 0.78 and r 1.
			// Each Substring keeps its leading space, which float.Parse skips. Fewer than four
			// numbers make LastIndexOf return -1 and Substring throw.
			strBuf = attrColl.GetNamedItem("colorText").Value;
			//----------------
			ilast = strBuf.LastIndexOf(" ");
			strBuf2 = strBuf.Substring(ilast);
			strBuf = strBuf.Remove(ilast);
			strBuf = strBuf.Trim();
			
			mem.colorText.a = float.Parse(strBuf2) / 255.0f;
			//----------------
			ilast2 = strBuf.LastIndexOf(" ");
			strBuf2 = strBuf.Substring(ilast2);
			strBuf = strBuf.Remove(ilast2);
			strBuf = strBuf.Trim();
			
			mem.colorText.b = float.Parse(strBuf2) / 255.0f;
			//----------------
			ilast = strBuf.LastIndexOf(" ");
			strBuf2 = strBuf.Substring(ilast);
			strBuf = strBuf.Remove(ilast);
			strBuf = strBuf.Trim();
			
			mem.colorText.g = float.Parse(strBuf2) / 255.0f;
			//----------------
			mem.colorText.r = float.Parse(strBuf) / 255.0f;
			
			//-----  colorBgnd  ----------
			strBuf = attrColl.GetNamedItem("colorBgnd").Value;
			//----------------
			ilast = strBuf.LastIndexOf(" ");
			strBuf2 = strBuf.Substring(ilast);
			strBuf = strBuf.Remove(ilast);
			strBuf = strBuf.Trim();
			
			mem.colorBgnd.a = float.Parse(strBuf2) / 255.0f;
			//----------------
			ilast2 = strBuf.LastIndexOf(" ");
			strBuf2 = strBuf.Substring(ilast2);
			strBuf = strBuf.Remove(ilast2);
			strBuf = strBuf.Trim();
			
			mem.colorBgnd.b = float.Parse(strBuf2) / 255.0f;
			//----------------
			ilast = strBuf.LastIndexOf(" ");
			strBuf2 = strBuf.Substring(ilast);
			strBuf = strBuf.Remove(ilast);
			strBuf = strBuf.Trim();
			
			mem.colorBgnd.g = float.Parse(strBuf2) / 255.0f;
			//----------------
			mem.colorBgnd.r = float.Parse(strBuf) / 255.0f;
			//-------------------------
			ListSubTitle.Add(mem);
			j++;
			numLabel = sPrefix+j;
			
			xml_processing.ReadTagFromXmlFile(En_typeXml.intro_video, numLabel);
			//-------------------------
		}
	}
	//----------------
	public void CloseVideoPlaying()
	{	
		// Both the skip button and the end-of-movie path call this; the flag ignores repeated
		// calls while closing is under way.
		if(F_start_closing)
			return;
		
		F_start_closing = true;
		
		startScale = transform.localScale;
		countClosing=0;
		
		ObjFadeSp.SetActive(true);
		animator_fade_sp.SetTrigger("F_start_fade_in");
		
		ObjFadeSp.transform.parent = gameObject.transform;
		
		ObjBgSubtitleVideo.SetActive(false);
		ObjTextSubtitleVideo.SetActive(false);
		ObjTextSubtitleVideo2.SetActive(false);
	}
	//----------------------
	public bool IsVideoPlaying()
	{
		return movTexture != null && movTexture.isPlaying;
	}

	//----------------------
	void Update () 
	{
		if(F_start_closing)
		{
			// Frames 0 to 30 shrink y linearly from the stored scale to 0.015: with startScale.y
			// 10, frame 15 gives 0.015 + 9.985 * 0.5 = 5.0075. The count is per frame, so the
			// duration depends on frame rate.
			if(countClosing < 31)
			{
				Vector3 new_corr = startScale;
				new_corr.y = 0.015f + (startScale.y - 0.015f) * 
					(1 - countClosing / 30.0f);
				
				transform.localScale = new_corr;
			}

			countClosing++;
			// The counter reaches 32 one frame after the last scale step; then the movie stops,
			// the quad hides and the scene chosen for this video name loads.
			if(countClosing > 31)
			{
				if(movTexture != null)
					movTexture.Stop();
				F_start_closing = false;
				countClosing=0;
				
				gameObject.SetActive(false);
				
				PMClobalFunc.ExitCurrentSceneAndLoadNext(UserDefinedClass.GetSceneNameAfterVideo(nameVideo), true, false);
			}
		}
		else
		{
			// Also true when no movie was loaded; the flag is never reset, so this runs only once.
			if(!IsVideoPlaying() && !F_need_closing_on_end)
			{
				F_need_closing_on_end = true;
				PVideoBtnClass.mOnMouseDown();
			}
		}
	}
}


	//---------------------
	public class SubtitleMemberClass 
	{
		public string text;
		public string font;
		public int	fontSize;		
		public int	alignment;		
		public Color colorText;		
		public int vertPosition;
		public float speedFading;
		public Color colorBgnd;
		/// <summary>
		/// Milliseconds; the first entry counts from playback start, and later ones by difference
		/// from the previous entry's timeEnd.
		/// </summary>
		public int	timeBegin;
		public int	timeEnd;
	}
