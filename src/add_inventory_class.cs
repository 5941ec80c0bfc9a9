using UnityEngine;

/// <summary>
/// A scene object that can be put into the inventory: a click attaches it to the cursor, a click
/// on the inventory then sends it flying into its slot (its data come from the inventory XML tag
/// of its name), and a click elsewhere or a right click brings it back to its place.
/// </summary>
public class add_inventory_class : MonoBehaviour, IMouseAttaching
{
	private float TimeMDownFireOnce;

	private bool isAttached;
	private Vector3 initial_position;
	private Vector3 attached_offset_v3 = Vector3.zero;
	private int layer_before_attach;

	void Start()
	{
		TimeMDownFireOnce = Time.time;
	}

	void OnMouseDown()
	{
		// Ignores a second mouse-down within 0.07 s of the last one.
		if(TimeMDownFireOnce + 0.07 < Time.time)
		{
			if(GUIUtility.hotControl == 0)
			{
				AttachToCursor();
			}

			TimeMDownFireOnce = Time.time;
		}
	}

	public void ChangeLayerBeforeAttaching(string layerName)
	{
		layer_before_attach = LayerMask.NameToLayer(layerName);
	}

	public void AttachToCursor(Vector2 v2_offset)
	{
		AttachToCursor();

		attached_offset_v3 = new Vector3(v2_offset.x, v2_offset.y, 0.0f);
	}

	/// <summary>
	/// Any other object on the cursor goes back first. The collider is off while the object
	/// follows the cursor, so the clicks reach what lies beneath.
	/// </summary>
	public void AttachToCursor()
	{
		if(ManagerCursor.AttachedObjToCursor != null)
		{
			if(Equals(ManagerCursor.AttachedObjToCursor, gameObject))
			{
				return;
			}

			IMouseAttaching attachedObj = ManagerCursor.AttachedObjToCursor.GetComponent(typeof(IMouseAttaching)) as IMouseAttaching;
			if(attachedObj != null)
			{
				attachedObj.ComeBackToInitPosition();
			}
		}

		attached_offset_v3 = Vector3.zero;
		initial_position = transform.position;

		GetComponent<Collider2D>().enabled = false;
		ManagerCursor.AttachedObjToCursor = gameObject;

		layer_before_attach = gameObject.layer;
		gameObject.layer = LayerMask.NameToLayer("Interface");

		isAttached = true;
	}

	public void DetachFromCursor(bool b_full_detach)
	{
		isAttached = false;
		if(b_full_detach == true)
		{
			GetComponent<Collider2D>().enabled = true;
			gameObject.layer = layer_before_attach;
			ManagerCursor.AttachedObjToCursor = null;
		}
	}

	public bool IsAttachedToCursor()
	{
		return isAttached;
	}

	public void ComeBackToInitPosition()
	{
		if(isAttached == true)
		{
			DetachFromCursor(true);
			transform.position = initial_position;
		}
	}

	void Update()
	{
		if(isAttached == true)
		{
			Vector3 v3MousePos3d = ManagerGlobaLFunc.PInterfaceCamera.ScreenToWorldPoint(Input.mousePosition);

			// A click on the inventory puts the object in; it flies there from its place.
			if(TimeMDownFireOnce + 0.07 < Time.time &&
			   ControlMouseEvents.GetMouseButtonState(ControlMouseEvents.En_typeStateMouseButton.down, 0) &&
			   InventoryGlobFuncClass.IsPointClickOnInventory(v3MousePos3d))
			{
				ComeBackToInitPosition();
				Destroy(this);
				InventoryGlobFuncClass.AddObjToInventory(gameObject);
				return;
			}

			v3MousePos3d.z = 10.0f;
			transform.position = v3MousePos3d + attached_offset_v3;
		}
	}
}
