/*
 * Drives one shop cell. Its submenu (the objects in ManagerShop.ArraySubMenuLists[columnNumber,
 * rowNumber]) fades in on hover and, after a short delay, fades out once the pointer has left it.
 * A second state machine fades between the cell's previous and current selected purchase and glow.
 * Start, StartOpening, StartClosing and StartShowingPurchase only set states and start times, and
 * Update does the per-frame alpha work for both machines. The selection fields are public and are
 * also rewritten by frame_image_submenu_shop_class. Sprites are tinted white with a varying alpha,
 * while text items take their colour from the parent button behaviour.
 */
using UnityEngine;

public class image_cell_shop_class : MonoBehaviour {

    #region каркасные переменные
	public GameObject frameCellObj;
	public int columnNumber;
    public int rowNumber;
	/// <summary>
	/// Time of the last accepted click in OnMouseDown, used for a 0.07 s debounce.
	/// </summary>
	float TimeMDownFireOnce;
	
	// Состояния subMenu
	public enum En_StateSubMenu {
		idle = 0,
					opening,
						closing,
							wait_closing
	} public En_StateSubMenu stateSM;
	public En_StateSubMenu stateSMPur;

    #endregion
	#region Переменные и методы, отвечающие за появление subMenu

	/// <summary>
	/// Submenu opacity from 0 to 1. It is kept between animations so that a reversed fade resumes
	/// from the current level.
	/// </summary>
	float alpha_cur;
	float alpha_cur_pur;
	float startTime;
	float startTimePur;
	float def_time_operation = 0.25f; // время операции появления или удаления subMenu

	public GameObject prev_selectPurchaseObj;
	public GameObject prev_selectPurchaseGlowObj;
	public GameObject cur_selectPurchaseObj;
	public GameObject cur_selectPurchaseGlowObj;
	public GameObject buyedPurchaseObj;
	
	/// <summary>
	/// Frames left to wait in wait_closing before the pointer is checked; Start and StartClosing
	/// reset it to 5.
	/// </summary>
	int waitFramesBeforeClosing;


	bool b_change_purchase; // надо ли делать появление или удаление покупки
	bool b_change_purchase_glow; // надо ли делать появление или удаления подсветки под покупкой


	void Start () {
    	TimeMDownFireOnce = Time.time;
		
		stateSM = En_StateSubMenu.idle;
		stateSMPur = En_StateSubMenu.idle;		
		alpha_cur = 0.0f;
		waitFramesBeforeClosing = 5;

		b_change_purchase = true;
		b_change_purchase_glow = true;
	}

	void StartOpening () {
		stateSM = En_StateSubMenu.opening;
		// Back-dating the start time lets an interrupted close resume. With alpha_cur at 0.6 the
		// start is 0.15 s earlier, so the first Update computes 0.6 again and the fade lasts the
		// remaining 0.1 s.
		startTime = Time.time - alpha_cur * def_time_operation;

		foreach (GameObject gm in ManagerShop.ArraySubMenuLists[columnNumber, rowNumber]) {
			gm.SetActive(true);
                      buttonfont_chang_img_behav CurbFChI_behav = gm.GetComponent<buttonfont_chang_img_behav>();
            // Button items have their colliders turned off while fading in. Once alpha reaches 1,
            // Update turns back on only those whose GetInActive() is true.
            if (CurbFChI_behav != null) {
				gm.GetComponent<BoxCollider2D>().enabled = false;
			}
		}
	}

	public void StartClosing () {
		// A call during an actual close is ignored, so the fade is not restarted. From any other
		// state, including opening, the cell first waits in wait_closing.
		if (stateSM != En_StateSubMenu.closing) {
			stateSM = En_StateSubMenu.wait_closing;
			// Mirror of StartOpening, so the closing formula 1 - elapsed / 0.25 equals alpha_cur
			// at this moment. At 0.4 the start is 0.15 s back. The time is measured from this
			// call, so frames spent in wait_closing already count toward the fade.
			startTime = Time.time - (1-alpha_cur) * def_time_operation;
			waitFramesBeforeClosing = 5;
		}
	}

	public void StartShowingPurchase () {
		startTimePur = Time.time;

		if (cur_selectPurchaseObj != null)
			cur_selectPurchaseObj.SetActive(true);

		if (cur_selectPurchaseGlowObj != null)
			cur_selectPurchaseGlowObj.SetActive(true);

		// Each side fades only if its object actually changed. When both the purchase and glow
		// pairs are unchanged, no fade runs.
		if ( object.Equals(cur_selectPurchaseObj, prev_selectPurchaseObj) ) {
			b_change_purchase = false;
		} else {
			b_change_purchase = true;
		} 

		if ( object.Equals(cur_selectPurchaseGlowObj, prev_selectPurchaseGlowObj) ) {
			b_change_purchase_glow = false;
		} else {
			b_change_purchase_glow = true;
		} 

		if (b_change_purchase || b_change_purchase_glow) {
			stateSMPur = En_StateSubMenu.opening;	
		} else {
			stateSMPur = En_StateSubMenu.idle;
		}
	}
    #endregion

	void Update () {
		#region финии обновления subMenu
        switch (stateSM) {
			case En_StateSubMenu.idle :
				// do nothing
				break;
			case En_StateSubMenu.opening :
				// Fade-in: alpha rises linearly over def_time_operation and is clamped at 1.
				alpha_cur = (Time.time - startTime) / def_time_operation;
				alpha_cur = alpha_cur > 1.0f ? 1.0f : alpha_cur;
				Color alpha_Color = Color.white;
                alpha_Color.a = alpha_cur;

				foreach (GameObject gm in ManagerShop.ArraySubMenuLists[columnNumber, rowNumber]) {
					SpriteRenderer curSpriteRend = gm.GetComponent<SpriteRenderer>();
					if (curSpriteRend != null) {
						curSpriteRend.color = alpha_Color;
					} else {
					      buttonfont_chang_img_behav CurbFChI_behav = gm.transform.parent.gameObject.GetComponent<buttonfont_chang_img_behav>();
					      Color cur_text_col;
					      if (CurbFChI_behav.GetInActive()) {
                        	cur_text_col = CurbFChI_behav.GetTextColor(0);
					      } else {
                        	cur_text_col = CurbFChI_behav.GetTextColor(3);
					      }
					      cur_text_col.a = alpha_Color.a;
						  gm.GetComponent<TextMesh>().color = cur_text_col;
					}
				}

                // The exact comparison holds because the clamp above sets alpha to exactly 1.0f.
                if (alpha_cur == 1.0f) {
					stateSM = En_StateSubMenu.idle;
					foreach (GameObject gm in ManagerShop.ArraySubMenuLists[columnNumber, rowNumber]) {
						   buttonfont_chang_img_behav CurbFChI_behav = gm.GetComponent<buttonfont_chang_img_behav>();
						if (CurbFChI_behav != null && CurbFChI_behav.GetInActive()) {
							gm.GetComponent<BoxCollider2D>().enabled = true;
						}
					}
				}
				break;
			case En_StateSubMenu.wait_closing :
				// After the countdown, the pointer is tested only against the sprite bounds of the
				// submenu's arrow and frame objects, matched by name. The mouse z is set to each
				// sprite's centre z, so the bounds test depends only on x and y.
				if (waitFramesBeforeClosing == 0) {
	                bool b_mouse_cond = false;
                    foreach (GameObject gm in ManagerShop.ArraySubMenuLists[columnNumber, rowNumber]) {
                        if (gm.name.Contains("shop_arrow_submenu_") || gm.name.Contains("shop_frame_submenu_")) {
                        	SpriteRenderer curSpriteRend = gm.GetComponent<SpriteRenderer>();   
	                       	Vector3 mous_pos_world = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			 	            mous_pos_world.z = curSpriteRend.bounds.center.z;
	                       	if (gm.GetComponent<SpriteRenderer>().bounds.Contains(mous_pos_world)) {
		                        b_mouse_cond = true;
		                        break;
		                    }
	                    }
	                }
	                // Pointer still over the submenu: cancel closing and snap everything back to
	                // full opacity, leaving alpha_cur unchanged.
	                if (b_mouse_cond) {
                        stateSM = En_StateSubMenu.idle;
                        alpha_Color = Color.white;
                        foreach (GameObject gm in ManagerShop.ArraySubMenuLists[columnNumber, rowNumber]) {
					      SpriteRenderer curSpriteRend = gm.GetComponent<SpriteRenderer>();
					      if (curSpriteRend != null) {
						      curSpriteRend.color = alpha_Color;
					      } else {
						      Color cur_text_col;
                              buttonfont_chang_img_behav CurbFChI_behav = gm.transform.parent.gameObject.GetComponent<buttonfont_chang_img_behav>();
                              if (CurbFChI_behav.GetInActive()) {
                                 cur_text_col = CurbFChI_behav.GetTextColor(0);
                              } else {
                                 cur_text_col = CurbFChI_behav.GetTextColor(3);
                              }
                              cur_text_col.a = alpha_Color.a;
						      gm.GetComponent<TextMesh>().color = cur_text_col;
					      }
				        }
	                } else {
						// Pointer gone: start the fade-out and, through StartShowingPurchase,
						// return the selected purchase to the bought one with no glow.
						stateSM = En_StateSubMenu.closing;

						if (prev_selectPurchaseObj != null && !object.Equals(prev_selectPurchaseObj, cur_selectPurchaseObj)) {
							prev_selectPurchaseObj.SetActive(false);
							
							if (prev_selectPurchaseGlowObj != null) 
								prev_selectPurchaseGlowObj.SetActive(false);
						} 

						prev_selectPurchaseObj = cur_selectPurchaseObj;
						prev_selectPurchaseGlowObj = cur_selectPurchaseGlowObj;
						cur_selectPurchaseObj = buyedPurchaseObj;
						cur_selectPurchaseGlowObj = null;

						// Button colliders are turned off for the fade-out.
						foreach (GameObject gm in ManagerShop.ArraySubMenuLists[columnNumber, rowNumber]) {
						      buttonfont_chang_img_behav CurbFChI_behav = gm.GetComponent<buttonfont_chang_img_behav>();
						      if (CurbFChI_behav != null) {
							      gm.GetComponent<BoxCollider2D>().enabled = false;
						      }
					    }

						StartShowingPurchase();
					}
	        	} else {
					waitFramesBeforeClosing--;
				}
				break;
			case En_StateSubMenu.closing :
				// Fade-out: alpha falls from the point set up in StartClosing and is clamped at 0.
				alpha_cur = 1.0f - (Time.time - startTime) / def_time_operation;
				alpha_cur = alpha_cur < 0.0f ? 0.0f : alpha_cur;
				alpha_Color = Color.white;
                alpha_Color.a = alpha_cur;

				foreach (GameObject gm in ManagerShop.ArraySubMenuLists[columnNumber, rowNumber]) {
					SpriteRenderer curSpriteRend = gm.GetComponent<SpriteRenderer>();
					if (curSpriteRend != null) {
						curSpriteRend.color = alpha_Color;
					} else {
					      buttonfont_chang_img_behav CurbFChI_behav = gm.transform.parent.gameObject.GetComponent<buttonfont_chang_img_behav>();
					      Color cur_text_col;
					      // During fade-out, a text item's own BoxCollider2D, if present, is
					      // turned on when the parent reports GetInActive() true.
					      if (CurbFChI_behav.GetInActive()) {
						      BoxCollider2D curBoxCol = gm.GetComponent<BoxCollider2D>();
						      if (curBoxCol != null) {
							      curBoxCol.enabled = true;
						      }
                        	cur_text_col = CurbFChI_behav.GetTextColor(0);
					      } else {
                        	cur_text_col = CurbFChI_behav.GetTextColor(3);
					      }
					      cur_text_col.a = alpha_Color.a;
						  gm.GetComponent<TextMesh>().color = cur_text_col;
					}
				}

                // Once fully transparent, every submenu object is deactivated; StartOpening
                // activates them again.
                if (alpha_cur == 0.0f) {
                    foreach (GameObject gm in ManagerShop.ArraySubMenuLists[columnNumber, rowNumber]) {
				        gm.SetActive(false);
				    }
					stateSM = En_StateSubMenu.idle;
				}
				break;
		    default :
				// do nothing
				break;
        }
		#endregion
		#region финии обновления выбранной покупки
		switch (stateSMPur) {
			case En_StateSubMenu.opening :
				// The current purchase and glow fade in while the previous ones fade out with the
				// opposite alpha, each side only if its change flag is set.
				alpha_cur_pur = (Time.time - startTimePur) / def_time_operation;
				alpha_cur_pur = alpha_cur_pur > 1.0f ? 1.0f : alpha_cur_pur;
				Color alpha_Color = Color.white;
				alpha_Color.a = alpha_cur_pur;
				
				if (b_change_purchase)
					if (cur_selectPurchaseObj != null)
						cur_selectPurchaseObj.GetComponent<SpriteRenderer>().color = alpha_Color;
						
				if (b_change_purchase_glow)
					if (cur_selectPurchaseGlowObj != null)
						cur_selectPurchaseGlowObj.GetComponent<SpriteRenderer>().color = alpha_Color;		
				
				alpha_Color.a = 1.0f - alpha_cur_pur;

				if (b_change_purchase_glow)
					if (prev_selectPurchaseGlowObj != null)
						prev_selectPurchaseGlowObj.GetComponent<SpriteRenderer>().color = alpha_Color;		
				
				if (b_change_purchase)
					if (prev_selectPurchaseObj != null)
						prev_selectPurchaseObj.GetComponent<SpriteRenderer>().color = alpha_Color;
								
                if (alpha_cur_pur == 1.0f) {
					stateSMPur = En_StateSubMenu.idle;
				}

				break;
			case En_StateSubMenu.closing :
				// do nothing
				break;
		}
		#endregion
    }

    void mOnMouseEnter () {
		// Hovering the cell hides every cell's purchase glows and restores full opacity on each
		// cell's bought item before this submenu opens.
		frameCellObj.GetComponent<SpriteRenderer>().sprite = ManagerShop.Sp_CellFrame_hover;

		for (int i = 0; i < ManagerShop.ArraySubMenuLists.GetLength(0); i++) {
			for (int j = 0; j < ManagerShop.ArraySubMenuLists.GetLength(1); j++) {
				frame_image_submenu_shop_class Cur_Pframe_image_submenu_shop_class;
				foreach (GameObject gm in ManagerShop.ArraySubMenuLists[i, j]) {
					Cur_Pframe_image_submenu_shop_class = gm.GetComponent<frame_image_submenu_shop_class>();
					if (Cur_Pframe_image_submenu_shop_class != null) {
						Cur_Pframe_image_submenu_shop_class.PurchaseGlowObj.SetActive(false);
						if (Cur_Pframe_image_submenu_shop_class.Pimage_cell_shop_class.buyedPurchaseObj != null) {
							Cur_Pframe_image_submenu_shop_class.Pimage_cell_shop_class.buyedPurchaseObj.GetComponent<SpriteRenderer>().color = Color.white;
						}
					}
				}
			}
		}

		StartOpening();
    }

	void mOnMouseExit () {
		frameCellObj.GetComponent<SpriteRenderer>().sprite = ManagerShop.Sp_CellFrame_norm;		
		StartClosing();
    }

	void OnMouseDown () {
		// Clicks within 0.07 s of the last accepted one (or of Start) are ignored, and the
		// timestamp moves forward only on accepted clicks. hotControl == 0 means no IMGUI control
		// holds the mouse.
		if ( TimeMDownFireOnce + 0.07 < Time.time ) {
				if (UnityEngine.GUIUtility.hotControl == 0) {
					Debug.Log("down clicked");
				}
         	    TimeMDownFireOnce = Time.time;
    	}
    }
}
