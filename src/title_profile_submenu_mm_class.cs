/*
 * Sets up the title of the profile sub-menu. Start adds it to MainMenuGlobClass.ListProfile, loads
 * its localized caption and hides it. The caption is empty if the XML read fails.
 * SetInitialParameters offsets it from its recorded start position, at unit scale.
 */
using UnityEngine;

public class title_profile_submenu_mm_class : MonoBehaviour, I3dScaleInitParam
{
	public Vector3 initial_position;
	
	// Use this for initialization
	void Start () 
	{
		MainMenuGlobClass.ListProfile.Add(gameObject);
		
        initial_position = transform.position;
		
		xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "title_profile_submenu_mm");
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
