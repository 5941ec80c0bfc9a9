/*
 * Cycles through ListActiveObj and plays the shared, persistent particle effect from
 * ManagerGlobaLFunc on each entry that is active, has an enabled BoxCollider2D or
 * PolygonCollider2D, and carries the tag of the open mini-plan (or "Untagged" when none is open).
 * Start and each level load stop, clear and hide the particle, and Start then launches the endless
 * coroutine that does the blinking. Entries that do not qualify are passed over without the usual
 * 1.5-second pause, and null entries are removed from the list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class blink_active_objs_class : MonoBehaviour {

    const float def_time_between_blink = 3.0f;

	[HideInInspector]
	public List<GameObject> ListActiveObj;
    /// <summary>
    /// Index of the last entry handled; it is incremented before use, so after a reset to 0 the
    /// first blink targets entry 1, or entry 0 when the list holds one item.
    /// </summary>
    int index_blink;

    bool b_wait_start_particle = false;
	bool b_wait_end_particle = false;


    /// <summary>
    /// The particle object is kept across scenes, so it may still be playing from the previous
    /// level and has to be stopped, cleared and hidden here.
    /// </summary>
    void OnLevelWasLoaded(){
        index_blink = 0;

        if (ListActiveObj == null) {
            ListActiveObj = new List<GameObject>();
        }

		if (ManagerGlobaLFunc.ObjBlinkActObjParticle != null) {
			if (ManagerGlobaLFunc.ObjBlinkActObjParticle.GetComponent<ParticleSystem> ().isPlaying) {
				ManagerGlobaLFunc.ObjBlinkActObjParticle.GetComponent<ParticleSystem> ().Stop ();
			}
			ManagerGlobaLFunc.ObjBlinkActObjParticle.GetComponent<ParticleSystem> ().Clear ();
			ManagerGlobaLFunc.ObjBlinkActObjParticle.SetActive (false);
		}
    }

    void Start()
    {

        index_blink = 0;

		if (ListActiveObj == null) {
			ListActiveObj = new List<GameObject>();
		}


		if (ManagerGlobaLFunc.ObjBlinkActObjParticle != null) {
			if (ManagerGlobaLFunc.ObjBlinkActObjParticle.GetComponent<ParticleSystem> ().isPlaying) {
				ManagerGlobaLFunc.ObjBlinkActObjParticle.GetComponent<ParticleSystem> ().Stop ();
			}

			ManagerGlobaLFunc.ObjBlinkActObjParticle.GetComponent<ParticleSystem> ().Clear ();
			ManagerGlobaLFunc.ObjBlinkActObjParticle.SetActive (false);
		}

		StartCoroutine( ActiveBlinkProcess() );
    }


    /// <summary>
    /// Runs for the life of the component and handles one list entry on each pass.
    /// </summary>
    public IEnumerator ActiveBlinkProcess()
    {

        bool b_again = false;
        float startblinkTime = Time.time;

		while (true) {

			// A particle that is still active but has no live particles is hidden at the start of
			// each pass.
			if ((ManagerGlobaLFunc.ObjBlinkActObjParticle.activeSelf) && (!ManagerGlobaLFunc.ObjBlinkActObjParticle.GetComponent<ParticleSystem> ().IsAlive ())) {
				ManagerGlobaLFunc.ObjBlinkActObjParticle.SetActive (false);
			}


			if (ListActiveObj.Count != 0) {
				// The index advances first and then wraps: with 3 entries it goes 1, 2, 0, 1.
				// Wrapping clears b_again, so a pass in which every entry is skipped still ends
				// with a pause.
				index_blink++;
				if (index_blink >= ListActiveObj.Count) {
					index_blink = 0;
					b_again = false;
				}


				// There is a 1.5-second pause before each attempt unless the previous entry was
				// skipped, in which case the next candidate is tried at once.
				if (!b_again) {
					yield return new WaitForSeconds(1.5f);
				} else {
					b_again = false;
				}


				GameObject gObj = ListActiveObj [index_blink];
				if (gObj != null) {
					if (gObj.activeSelf) {

						BoxCollider2D pboxcollid2d = gObj.GetComponent<BoxCollider2D>();
                        
						PolygonCollider2D ppolygcollid2d = gObj.GetComponent<PolygonCollider2D> ();

						if ((pboxcollid2d != null && pboxcollid2d.enabled) || (ppolygcollid2d != null && ppolygcollid2d.enabled)) 
						{	

							string c_tag;

							// Mini-plan number n maps to tag "Tag_mp" + (n+1), so opened mini-plan
							// 0 gives Tag_mp1. A value of -1 means no mini-plan is open.
							if (ManagerMiniPlan.GetOpenedMiniplanNumber () > -1) {
								c_tag = "Tag_mp" + (ManagerMiniPlan.GetOpenedMiniplanNumber () + 1).ToString ();	
							} else {
								c_tag = "Untagged";
							}
							if (c_tag == gObj.tag) {
								Vector3 pos_v3 = gObj.transform.position;
								// The effect is placed at the object's position, offset by -4 on
								// z.
								pos_v3.z -= 4.0f;

								// The layer matches the active view: MiniPlan while a mini-plan is
								// open, Add_Main when the additional camera is enabled and has
								// greater depth than Camera.main, and Default otherwise.
								if (ManagerMiniPlan.GetOpenedMiniplanNumber () > -1) {
									ManagerGlobaLFunc.ObjBlinkActObjParticle.layer = LayerMask.NameToLayer ("MiniPlan");
								} else {
									if ((ManagerGlobaLFunc.PAddMainCamera != null) && (ManagerGlobaLFunc.PAddMainCamera.enabled) && (ManagerGlobaLFunc.PAddMainCamera.depth > Camera.main.depth)) {
										ManagerGlobaLFunc.ObjBlinkActObjParticle.layer = LayerMask.NameToLayer ("Add_Main");
									} else {
										ManagerGlobaLFunc.ObjBlinkActObjParticle.layer = LayerMask.NameToLayer ("Default");
									}
								}

								ManagerGlobaLFunc.ObjBlinkActObjParticle.transform.position = pos_v3;

								Debug.Log ("Blink on " + gObj.name + " index = " + index_blink.ToString () + " deltatime = " + (Time.time - startblinkTime).ToString ());
								startblinkTime = Time.time;

								// In difficulty mode 3 nothing is shown, but the pause, the
								// logging and the index advance still happen.
								if (ManagerGlobaLFunc.PStrCurThrowScenes.DifficultMode != 3) {

									ManagerGlobaLFunc.ObjBlinkActObjParticle.SetActive (true);
									ManagerGlobaLFunc.ObjBlinkActObjParticle.GetComponent<ParticleSystem> ().Clear ();
									ManagerGlobaLFunc.ObjBlinkActObjParticle.GetComponent<ParticleSystem> ().Play ();
									// The loop first waits for particles to appear and then for
									// all of them to die, so the next entry is handled only after
									// one full emission.
									while (!ManagerGlobaLFunc.ObjBlinkActObjParticle.GetComponent<ParticleSystem> ().IsAlive ()) {
										yield return null;
									}

									while (ManagerGlobaLFunc.ObjBlinkActObjParticle.GetComponent<ParticleSystem> ().IsAlive ()) {
										yield return null;
									}

								}

								ManagerGlobaLFunc.ObjBlinkActObjParticle.SetActive (false);

							} else {
								// The tag does not match the current view, so this entry is
								// skipped without a pause.
								b_again = true;
							}


						} else {
							b_again = true;
						}
					} else {
						b_again = true;
					}



				} else {
                    b_again = true;
					// A destroyed or missing entry is dropped from the list.
					ListActiveObj.RemoveAt (index_blink);
				}
			} else {
				// When the list is empty, the loop waits one frame and checks again.
				yield return null;
			}
		}

    }



}
