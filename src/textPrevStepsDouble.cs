/*
 * Shows the localized caption of the text_previous_steps_double interface tag in this TextMesh, or
 * nothing when the tag can't be read.
 */
using UnityEngine;

public class text_previous_steps_double_class : MonoBehaviour 
{
	void Start()
	{
		xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces,  "text_previous_steps_double");
		if(xml_processing.GetLastXmlOperState()==true)
		{
			gameObject.GetComponent<TextMesh>().text = xml_processing.GetXmlAttrValue("name");
		}
		else
		{
			gameObject.GetComponent<TextMesh>().text = string.Empty;
		} 
	}

}
