/*
 * Handles one purchasable item in a shop cell's submenu. Hovering makes the item the cell's
 * current selection, and clicking buys it if it is not yet owned, then marks it as the cell's
 * chosen item. Selection state lives on the owning image_cell_shop_class (the previous and current
 * purchase and glow objects, and buyedPurchaseObj). Each handler moves current into previous
 * before setting the new current, then calls StartShowingPurchase so the cell fades the old
 * selection out and the new one in. Ownership and the last choice are written to
 * ManagerShop.PStrSave_shop, and money goes through ManagerMoneyControl.
 */
using UnityEngine;

public class frame_image_submenu_shop_class : MonoBehaviour {

	public image_cell_shop_class Pimage_cell_shop_class;
	public GameObject PurchaseObj;
	public GameObject PurchaseGlowObj;
	/// <summary>
	/// Cost taken from ManagerMoneyControl on purchase; it is also compared with the remaining
	/// total to decide which other items get SetInActive(false).
	/// </summary>
	public int price;
	/// <summary>
	/// Index of this item inside its cell's entry of ownership flags in ListShopCells; it is also
	/// the value stored in ListLastBuyed when the item is chosen.
	/// </summary>
	public int num_smenu;
	public GameObject buyedFrameObj;

    void mOnMouseEnter () {
		// The old previous selection is hidden only when it is neither still current nor this item
		// itself, so re-entering an item that is already shown does not switch it off.
		if ( Pimage_cell_shop_class.prev_selectPurchaseObj != null && 
			 !object.Equals(Pimage_cell_shop_class.prev_selectPurchaseObj, Pimage_cell_shop_class.cur_selectPurchaseObj) &&
			 !object.Equals(Pimage_cell_shop_class.prev_selectPurchaseObj, PurchaseObj) ) {

			 Pimage_cell_shop_class.prev_selectPurchaseObj.SetActive(false);
			
			if (Pimage_cell_shop_class.prev_selectPurchaseGlowObj != null) 
				Pimage_cell_shop_class.prev_selectPurchaseGlowObj.SetActive(false);
		} 

		// Move current into previous before taking over, so StartShowingPurchase can fade the old
		// pair out while this pair fades in.
		Pimage_cell_shop_class.prev_selectPurchaseObj = Pimage_cell_shop_class.cur_selectPurchaseObj;
		Pimage_cell_shop_class.prev_selectPurchaseGlowObj = Pimage_cell_shop_class.cur_selectPurchaseGlowObj;

		PurchaseObj.SetActive(true);
		PurchaseGlowObj.SetActive(true);
		Pimage_cell_shop_class.cur_selectPurchaseObj = PurchaseObj;
		Pimage_cell_shop_class.cur_selectPurchaseGlowObj = PurchaseGlowObj;
		Pimage_cell_shop_class.StartShowingPurchase();
    }

	void mOnMouseExit () {
		// The cell handles closing: it waits a few frames and checks whether the pointer is still
		// over the submenu before fading it out.
		Pimage_cell_shop_class.StartClosing();
	}

	void mOnMouseDown () {
		// Clicking the item that is already the cell's chosen one does nothing.
		if ( !object.Equals(Pimage_cell_shop_class.buyedPurchaseObj, PurchaseObj) ) {
			// Ownership flags are a flat list indexed column * GetLength(1) + row. With
			// GetLength(1) == 3, column 2 row 1 reads entry 7, and num_smenu picks the item within
			// that entry.
			if ( !ManagerShop.PStrSave_shop
				  .ListShopCells[Pimage_cell_shop_class.columnNumber * ManagerShop.ArraySubMenuLists.GetLength(1) + Pimage_cell_shop_class.rowNumber][num_smenu] ) {

				ManagerShop.PStrSave_shop
						  .ListShopCells[Pimage_cell_shop_class.columnNumber * ManagerShop.ArraySubMenuLists.GetLength(1) + Pimage_cell_shop_class.rowNumber][num_smenu] = true;

				// Money is taken only when the total covers the price; an item that is already
				// owned skips this whole block and is just re-selected below.
				if (ManagerMoneyControl.GetTotalValue() >= price) {
					ManagerMoneyControl.ChangeTotalValue(-price);
					ManagerMoneyControl.RefreshVisibleTotalValue();

					GameObject galochka = new GameObject();
					SpriteRenderer spriteRenderer = galochka.AddComponent<SpriteRenderer>();
					spriteRenderer.sprite = ManagerShop.Sp_Galochka;
					galochka.transform.localScale = ManagerShop.koef_menu_scale_v3 * 0.7f;
					Vector3 pos_galochka = gameObject.transform.position;
					pos_galochka.z++;

					float x_global_max = gameObject.GetComponent<SpriteRenderer>().bounds.max.x;
					float y_global_max = gameObject.GetComponent<SpriteRenderer>().bounds.max.y;
					Vector3 size_sprite_galochka = spriteRenderer.bounds.size;

					// The check mark goes in the frame's top-right corner, with its centre 1.15
					// half-sizes in from each edge. For a mark 0.4 wide that is 0.23 in from
					// bounds.max.x, leaving a 0.03 gap. It also sits one unit further along z than
					// the frame.
					pos_galochka.x = x_global_max;
					pos_galochka.x -= (1.15f * size_sprite_galochka.x) / 2.0f;
					pos_galochka.y = y_global_max;
					pos_galochka.y -= (1.15f * size_sprite_galochka.y) / 2.0f;

					galochka.transform.position = pos_galochka;
					// Adding the mark to the cell's submenu list makes it fade, show and hide
					// together with the rest of that submenu.
					ManagerShop.ArraySubMenuLists[Pimage_cell_shop_class.columnNumber, Pimage_cell_shop_class.rowNumber].Add(galochka);

					frame_image_submenu_shop_class Cur_Pframe_image_submenu_shop_class;
					// After spending, each other item in every cell that is not owned and now
					// costs more than the remaining total gets SetInActive(false) on its button
					// behaviour.
					for (int i = 0; i < ManagerShop.ArraySubMenuLists.GetLength(0); i++) {
						for (int j = 0; j < ManagerShop.ArraySubMenuLists.GetLength(1); j++) {
							foreach (GameObject gm in ManagerShop.ArraySubMenuLists[i,j]) {
								Cur_Pframe_image_submenu_shop_class = gm.GetComponent<frame_image_submenu_shop_class>();
								if (Cur_Pframe_image_submenu_shop_class != null) {
									if (!(object.Equals(gm, gameObject))) {
										if (Cur_Pframe_image_submenu_shop_class.price > ManagerMoneyControl.GetTotalValue() && !ManagerShop.PStrSave_shop.ListShopCells[i * ManagerShop.ArraySubMenuLists.GetLength(1) + j][Cur_Pframe_image_submenu_shop_class.num_smenu]) {
											gm.GetComponent<buttonfont_chang_img_behav>().SetInActive(false);
										}
									}
								}
							}
						}
					}
				}
			}



			// From here the item becomes the cell's chosen one. The chosen-frame object is moved
			// one unit back along z over this item, rescaled and shown, and num_smenu is saved as
			// the cell's last choice.
			Pimage_cell_shop_class.buyedPurchaseObj = PurchaseObj;
			
			Vector3 pos_buyedFrameObj = transform.position;
			pos_buyedFrameObj.z--;
			buyedFrameObj.transform.position = pos_buyedFrameObj;
			buyedFrameObj.GetComponent<SpriteRenderer>().sprite = ManagerShop.Sp_SubMenuBuyedFrame;
			buyedFrameObj.transform.localScale = ManagerShop.scaleOpenedShopSystem_v3 * 1.1f;
			buyedFrameObj.SetActive(true);
			ManagerShop.PStrSave_shop.ListLastBuyed[Pimage_cell_shop_class.columnNumber * ManagerShop.ArraySubMenuLists.GetLength(1) + Pimage_cell_shop_class.rowNumber] = num_smenu;

			// Unlike hover, both previous objects are hidden here without the identity checks. The
			// new current glow is null, so no glow fades in for the chosen item.
			if (Pimage_cell_shop_class.prev_selectPurchaseObj != null) 
				Pimage_cell_shop_class.prev_selectPurchaseObj.SetActive(false);
			
			if (Pimage_cell_shop_class.prev_selectPurchaseGlowObj != null) 
				Pimage_cell_shop_class.prev_selectPurchaseGlowObj.SetActive(false);

			Pimage_cell_shop_class.prev_selectPurchaseObj = Pimage_cell_shop_class.cur_selectPurchaseObj;
			Pimage_cell_shop_class.prev_selectPurchaseGlowObj = Pimage_cell_shop_class.cur_selectPurchaseGlowObj;
			Pimage_cell_shop_class.cur_selectPurchaseObj = PurchaseObj;
			Pimage_cell_shop_class.cur_selectPurchaseGlowObj = null;
			Pimage_cell_shop_class.StartShowingPurchase();
		}
    }

}
