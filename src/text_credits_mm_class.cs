using UnityEngine;

/// <summary>
/// Text of the credits submenu: one of MainMenuGlobClass.ListCredits, shown while that submenu is
/// open; its text is the interface XML tag of its object's name.
/// </summary>
public class text_credits_mm_class : MonoBehaviour, I3dScaleInitParam
{
	Vector3 initial_position;

	void Start()
	{
		MainMenuGlobClass.ListCredits.Add(gameObject);
		initial_position = transform.position;

		xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, gameObject.name);
		if (xml_processing.GetLastXmlOperState())
			gameObject.GetComponent<TextMesh>().text = xml_processing.GetXmlAttrValue("name");
		else
			gameObject.GetComponent<TextMesh>().text = string.Empty;

		gameObject.SetActive(false);
	}

	public void SetInitialParameters(Vector3 CorrectV3)
	{
		transform.position = CorrectV3 + initial_position;
		transform.localScale = Vector3.one;
	}
}
