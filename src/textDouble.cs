/*
 * Shows the localized caption of the double_double_money interface tag in this TextMesh, or
 * nothing when the tag can't be read.
 */
using UnityEngine;

public class text_double_money_double_class : MonoBehaviour 
{
	void Start()
	{
		xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces,  "double_double_money");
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
