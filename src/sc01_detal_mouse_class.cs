/*
 * Handles a click on this object for the sc01_control_class on ControlObj. After a short debounce
 * it drops any object attached to the cursor. It then either passes num_detal to the control,
 * marks it attached and disables its own collider, or, if something is already attached, calls
 * sc01_rotate_figura.
 */
using UnityEngine;


public class sc01_detal_mouse_class : MonoBehaviour {

	public int drug_process = 0;
	public int num_detal = 0;

	public GameObject ControlObj;

	private sc01_control_class Psc01_control_class;

	private float TimeMDownFireOnce;

	private Vector3 cur_mouse_pos;
	private Vector3 pos_v3;
	
	void Start () {
		Psc01_control_class = ControlObj.GetComponent<sc01_control_class>();
	}
	
	void OnMouseUp(){
	}
	
	void OnMouseDown(){
		
		// Ignores clicks within 0.05 s of the last recorded one: stamped at 1.00, a click at 1.04
		// fails because 1.05 < 1.04 is false.
		if(TimeMDownFireOnce + 0.05f < Time.time){
		
			if(GUIUtility.hotControl == 0){
				
				if(ManagerCursor.AttachedObjToCursor != null){
					GameObject goDetachToCursor = ManagerCursor.AttachedObjToCursor;
					ManagerGlobaLFunc.GetScriptAttachedInterface().DetachFromCursor(true);
					goDetachToCursor.SetActive(false);
					
					Psc01_control_class.f_molotok = 0;
					Psc01_control_class.f_kirpich = 0;
				}
				
				if(Psc01_control_class.f_attached == 0){
					ManagerSound.PlaySound("take", ManagerSound.En_stream.FX);
				
					Psc01_control_class.set_detal_type(num_detal);
					Psc01_control_class.f_attached = 1;
					
					if(ManagerGlobaLFunc.PStrCurThrowScenes.bez_podskazki == 0) Psc01_control_class.get_podskazka();
					gameObject.GetComponent<BoxCollider2D>().enabled = false;
					
				}else{
				
					Psc01_control_class.sc01_rotate_figura();
					// Returning here skips the time stamp, so a rotate click does not start the
					// debounce window.
					return;
				}
			}
			
			TimeMDownFireOnce = Time.time;
		}
	}
	
	void Update () {
		
	
	}
	
	
}
