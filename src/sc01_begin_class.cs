/*
 * Fills the text_goal and text_level captions from the notes XML, using an empty string for any
 * caption whose read fails.
 */
using UnityEngine;
using System;

public class sc01_begin_class : MonoBehaviour {

	public	GameObject digit_goal;
	public	GameObject digit_level;
	public	GameObject text_goal;
	public	GameObject text_level;
	
	public int num_goal;
	public int num_level;

	// Use this for initialization
	void Start () {

        string temp_str;
		// GetLastXmlOperState reports whether this read succeeded, and only then is the text
		// attribute taken.
		xml_processing.ReadTagFromXmlFile( En_typeXml.notes, "text_goal" );
        if( xml_processing.GetLastXmlOperState() )
            temp_str = xml_processing.GetXmlAttrValue( "text" );
        else
            temp_str = String.Empty;
        text_goal.GetComponent<TextMesh>().text = temp_str;
		xml_processing.ReadTagFromXmlFile( En_typeXml.notes, "text_level" );
        if( xml_processing.GetLastXmlOperState() )
            temp_str = xml_processing.GetXmlAttrValue( "text" );
        else
            temp_str = String.Empty;
        text_level.GetComponent<TextMesh>().text = temp_str;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
