/*
 * Sends mouse presses on this object to UserDefinedClass with its menu id, button number and
 * state.
 */
using UnityEngine;
using UnityEngine.UI;


public class btn_render_menu_class : MonoBehaviour {

	float TimeMDownFireOnce;
	public int id_menu;
	public int btn_num;
	public int state_btn;

	// Use this for initialization
	void Start () {
		TimeMDownFireOnce = Time.time;
	}

	void mOnMouseDown() {
		UserDefinedClass.BtnRenderMenuPressed (id_menu, btn_num, state_btn);
	}


	void OnMouseDown() {
		// Presses within 0.05 s of the previous one, or of Start, are ignored, as are objects that
		// carry button_chang_img_behav. No call is made while an IMGUI control owns the mouse.
		if ((TimeMDownFireOnce + 0.05 < Time.time) && (gameObject.GetComponent<button_chang_img_behav> () == null)) {
			if (GUIUtility.hotControl == 0) {
				UserDefinedClass.BtnRenderMenuPressed (id_menu, btn_num, state_btn);
			}
			TimeMDownFireOnce = Time.time;
		}
	}


}
