/*
 * Shows a titled tooltip through ManagerDialog while the mouse is over this collider, using the
 * stored xmlTag. Enter and exit events are debounced by 0.07 seconds. A coroutine also closes the
 * title once the cursor is outside the collider bounds.
 */
using UnityEngine;
using System;
using System.Collections;

public class show_exit_scene_title_class : MonoBehaviour {
	public string showLayer="Interface";
	
	private string xmlTag=string.Empty;
	private float TimeMEnterFireOnce;
	private float TimeMLeaveFireOnce;
	
	private bool b_title_active;
	
	private BoxCollider2D box2dcoll;
	
	// Use this for initialization
	void Start () {
		TimeMEnterFireOnce=Time.time;
		TimeMLeaveFireOnce=Time.time;
		
		box2dcoll=GetComponent<BoxCollider2D>();
		StartCoroutine(ProcessExit());

	}
	
	public void SetXmlTagOfTitle(string tag)
	{
		xmlTag=tag;
	}
	
	
	void OnMouseEnter()
	{
		// Nothing is shown until SetXmlTagOfTitle gives a non-empty tag.
		if(!string.IsNullOrEmpty(xmlTag) && (TimeMEnterFireOnce+0.07<Time.time))
		{
			TimeMEnterFireOnce=Time.time;
			
			b_title_active=true;
			
			Vector3 prevPos_v3=Camera.main.ScreenToWorldPoint(Input.mousePosition);

			ManagerDialog.ShowTitleWithEffect(string.Empty, xmlTag, prevPos_v3, showLayer);
		}
	}
	
	void OnMouseExit()
	{
		// Only closes a title this object opened, so a stray exit does nothing.
		if(b_title_active && (TimeMLeaveFireOnce+0.07<Time.time))
		{
			b_title_active=false;
			TimeMLeaveFireOnce=Time.time;
			
			ManagerDialog.CloseTitleWithEffect();
		}
	}


	IEnumerator ProcessExit() {
		while (true) {
			yield return null;
			yield return null;	//два кадра для корректной работы после закрытия объекта

			// Covers cases where OnMouseExit is not raised, by checking the cursor against the
			// collider on a timer.
			if(b_title_active && box2dcoll!=null)
			{
				Vector3 pos_v3 = Camera.main.ScreenToWorldPoint(Input.mousePosition);
				// Using the object's own z puts the point in the collider's plane, so Contains
				// tests only X and Y in practice.
				pos_v3.z=transform.position.z;
				
				if(!box2dcoll.bounds.Contains(pos_v3))
				{
					b_title_active=false;
					ManagerDialog.CloseTitleWithEffect();
				}

			}
		}
		
	}
	

}
