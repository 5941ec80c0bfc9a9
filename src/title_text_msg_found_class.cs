/*
 * Keeps this text across scenes and fills it with the title_msg_found name attribute when the XML
 * read succeeds.
 */
using UnityEngine;

public class title_text_msg_found_class : MonoBehaviour {
	void Start () 
	{
		DontDestroyOnLoad(gameObject);
		xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "title_msg_found");
		
		if(xml_processing.GetLastXmlOperState() == true)
		{
			GetComponent<TextMesh>().text = xml_processing.GetXmlAttrValue("name");
		}
	}
};
