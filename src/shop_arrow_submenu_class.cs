/*
 * Starts the owning cell's delayed submenu close when the pointer leaves this arrow, unless the
 * cell is already fading out.
 */
using UnityEngine;

public class shop_arrow_submenu_class : MonoBehaviour {

	public image_cell_shop_class Pimage_cell_shop_class;

	void OnMouseExit () {
		if (Pimage_cell_shop_class.stateSM != image_cell_shop_class.En_StateSubMenu.closing) {
			Pimage_cell_shop_class.StartClosing();
		}
    }
}
