/*
 * Shop scene background. It registers itself with ManagerGlobaLFunc in Awake, builds the shop main
 * menu in Start, and treats a debounced click on itself as a request to close every open submenu
 * and clear all purchase glows.
 */
using UnityEngine;

// ! определяет OnMouseDown

public class shop_bg_class : sceneTemplateClass {
	float TimeMDownFireOnce;

    void Awake() {
	    ManagerGlobaLFunc.RegisterSceneOnLoad (this);
	}

	void Start () {
    	TimeMDownFireOnce = Time.time;

    	ManagerShop.CreateShopMainMenu(4,
    		       1,
    		       new Vector3(4.9f,3.84f,30.0f),
    		       1.7f,
    		       1.7f,
    		       ManagerShop.En_DirectOpenSubMenu.left);
    }

    public override bool HelpHintPressing () {
      	return false;
    }

    public override void OnMouseDown() {
        // Same 0.07 s debounce as the cells: the timestamp advances only when a click gets
        // through.
        if ( TimeMDownFireOnce + 0.07 < Time.time ) {
			if (UnityEngine.GUIUtility.hotControl == 0) {
				
				// ListOfShopCells uses the same flat index as the save data, i * GetLength(1) + j;
				// with GetLength(1) == 2, cell (1,1) is entry 3.
				int C_sub_menu_l = ManagerShop.ArraySubMenuLists.GetLength(1);
				int C_sub_menu_c = ManagerShop.ArraySubMenuLists.GetLength(0);
				
				// close all opened shops
				for (int i = 0; i < C_sub_menu_c; i++) {
					for (int j = 0; j < C_sub_menu_l; j++) {
						// A cell counts as open when the first object in its submenu list is
						// active, so each list needs at least one item.
						if (ManagerShop.ArraySubMenuLists[i, j][0].activeSelf) {
							ManagerShop.ListOfShopCells[i * C_sub_menu_l + j]
								.GetComponent<image_cell_shop_class>().StartClosing();
						}
					}
				}

				// Same reset as a cell hover: every glow is hidden and each bought item is set
				// back to opaque white.
				for (int i = 0; i < C_sub_menu_c; i++) {
					for (int j = 0; j < C_sub_menu_l; j++) {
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
			}
			TimeMDownFireOnce = Time.time;
    	}
    }

}
