using UnityEngine;

/// <summary>
/// Grows the object to koefScale times its scale over timeScale seconds while the mouse is on it,
/// and shrinks it back when the mouse leaves. On an object without button_chang_img_behav (or its
/// font variant) it also hands mOnMouseEnter and mOnMouseExit on to the other components.
/// </summary>
public class button_scale_behav : MonoBehaviour
{
	private float timeScale;
	private Vector3 NormScale;
	private Vector3 BigScale;
	private bool bInited = false;
	private bool bMouseOver = false;
	private bool bScaling = false;
	private bool bForwardMouse = false;

	public void InitMyButton(float time, float koefScale)
	{
		InitMyButton(time, koefScale, transform.localScale);
	}

	public void InitMyButton(float time, float koefScale, Vector3 normScale)
	{
		timeScale = time;
		NormScale = normScale;
		BigScale = normScale * koefScale;
		bInited = true;
		bForwardMouse = (GetComponent<button_chang_img_behav>() == null);
		if (GetComponent<Collider2D>() == null)
			gameObject.AddComponent<BoxCollider2D>();
	}

	void OnMouseEnter()
	{
		bMouseOver = true;
		bScaling = bInited;
		if (bForwardMouse)
			gameObject.SendMessage("mOnMouseEnter", null, SendMessageOptions.DontRequireReceiver);
	}

	void OnMouseExit()
	{
		bMouseOver = false;
		bScaling = bInited;
		if (bForwardMouse)
			gameObject.SendMessage("mOnMouseExit", null, SendMessageOptions.DontRequireReceiver);
	}

	void Update()
	{
		// The scale is touched only between a mouse change and reaching the target, so other code
		// may set it at rest.
		if (!bScaling)
			return;
		Vector3 target = bMouseOver ? BigScale : NormScale;
		float step = (timeScale > 0.0f) ? (BigScale - NormScale).magnitude * Time.deltaTime / timeScale : float.MaxValue;
		transform.localScale = Vector3.MoveTowards(transform.localScale, target, step);
		if (transform.localScale == target)
			bScaling = false;
	}
}
