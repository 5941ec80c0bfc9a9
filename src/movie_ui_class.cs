/*
 * Waits until a movie texture on a RawImage or renderer plays, then after durat_time seconds
 * reports a non-looping movie as finished. It sends OnEndPlayMovie to objCallBack, and
 * ManagerVideo stops the movie by name.
 */
using UnityEngine;
using System.Collections;
using System.Text.RegularExpressions;
using UnityEngine.UI;

public class movie_ui_class : MonoBehaviour {
	//--------------
	public GameObject objCallBack;
	public float durat_time;
	//int=-1 if not from miniature
	public int numMiniPlan=-1;
	//----------------------
	public bool b_use_gui_video;
	//------------
	string[] bufPartName;
	//----------------------------------------
	private UnityEngine.MovieTexture PMovieTexture;

	// Use this for initialization
	IEnumerator Start ()
	{
		if(b_use_gui_video)
		{
			PMovieTexture = (MovieTexture)GetComponent<RawImage>().texture;
		}
		else
		{
			PMovieTexture = (MovieTexture)GetComponent<Renderer>().material.mainTexture;
		}
		while (true) 
		{
			while(!PMovieTexture.isPlaying)
			{
				yield return null;
			}
			
			yield return new WaitForSeconds(durat_time);
			if(!PMovieTexture.loop)
			{
				// The name part after the first double underscore is used: 'clip__intro' gives
				// 'intro'; an object name without '__' makes the [1] index throw.
				bufPartName = Regex.Split(gameObject.name, "__");
				if(objCallBack != null)
				{
					objCallBack.SendMessage("OnEndPlayMovie",bufPartName[1],SendMessageOptions.DontRequireReceiver);
				}
				if(b_use_gui_video)
				{
					ManagerVideo.StopPlayVideoGui(bufPartName[1]);
				}
				else
				{
					ManagerVideo.StopPlayVideo(bufPartName[1]);
				}
				break;
			}
		} 
	}

}
