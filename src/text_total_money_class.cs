/*
 * Fills the total-money label from the name attribute of the total_money interface XML tag, or
 * leaves it empty if reading fails. Then registers the label and keeps it across scenes.
 */
using UnityEngine;

public class text_total_money_class : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces,"total_money");
		if (xml_processing.GetLastXmlOperState())
			gameObject.GetComponent<TextMesh>().text = xml_processing.GetXmlAttrValue("name");
		else
			gameObject.GetComponent<TextMesh>().text = string.Empty;
		
		ManagerMoneyControl.SetReferenceMoneyTextTotalObj(gameObject);
		
		DontDestroyOnLoad(gameObject);
	}
}
