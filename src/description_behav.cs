using UnityEngine;

/// <summary>
/// A line of 3D text, copied from the description template, shown just above the object while the
/// mouse is on it (an inventory item, a shop cell).
/// </summary>
public class description_behav : MonoBehaviour
{
	private GameObject TextDescObj = null;

	public void InitDescription()
	{
		TextDescObj = Instantiate(ManagerGlobaLFunc.PGetText3dTemplateObj) as GameObject;
		TextDescObj.name = gameObject.name + "_description";
		TextDescObj.layer = gameObject.layer;
		// The template keeps its renderer off; the copy shows whenever it is active.
		TextDescObj.GetComponent<MeshRenderer>().enabled = true;
		// As a child it goes with the object: moved, kept across scenes and destroyed with it.
		TextDescObj.transform.parent = transform;
		TextDescObj.SetActive(false);
	}

	public void SetText(string text)
	{
		TextDescObj.GetComponent<TextMesh>().text = text;
	}

	void OnMouseEnter()
	{
		Vector3 pos = transform.position;
		pos.y = GetComponent<Renderer>().bounds.max.y;
		TextDescObj.transform.position = pos;
		TextDescObj.SetActive(true);
	}

	void OnMouseExit()
	{
		TextDescObj.SetActive(false);
	}
}
