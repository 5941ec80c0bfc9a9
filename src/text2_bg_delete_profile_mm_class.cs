/*
 * Provides the second localized text of the delete-profile panel. Start registers it with
 * MainMenuGlobClass, loads its caption from the interfaces XML and hides it. The caption is empty
 * if the XML read fails. SetInitialParameters places it at a correction offset from its start
 * position, at unit scale.
 */
using UnityEngine;
	
public class text2_bg_delete_profile_mm_class : MonoBehaviour, I3dScaleInitParam
{
	Vector3 initial_position;
	
	// Use this for initialization
	void Start () 
	{
		MainMenuGlobClass.SetReference_text2bg_delete_profile(gameObject);
        initial_position = transform.position;
		
		xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "text2_bg_delete_profile_mm");
		if(xml_processing.GetLastXmlOperState())
			gameObject.GetComponent<TextMesh>().text = xml_processing.GetXmlAttrValue("name");
		else
			gameObject.GetComponent<TextMesh>().text = string.Empty;
		
		gameObject.SetActive(false);
	}
	
	public void SetInitialParameters(Vector3 CorrectV3)
	{
		transform.position = CorrectV3 + initial_position;
		//scaling_correction
		transform.localScale = Vector3.one;
	}
}
