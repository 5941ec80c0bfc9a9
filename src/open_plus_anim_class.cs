/*
 * Finishes opening the detail plan: marks it opened, hides the four opening animation objects,
 * lifts the full mouse lock and locks main-scene mouse input instead.
 */
using UnityEngine;

public class open_plus_anim_class : MonoBehaviour
{
	private void onAnimationEnd()
	{
		InventoryGlobFuncClass.F_DetailPlanOpened = true;
		InventoryGlobFuncClass.F_DetailPlanOpening = false;

		InventoryGlobFuncClass.AnimObjOpenDetailPlanBottom.SetActive(false);
		InventoryGlobFuncClass.AnimObjOpenDetailPlanUp.SetActive(false);
		InventoryGlobFuncClass.AnimObjOpenDetailPlanLeft.SetActive(false);
		InventoryGlobFuncClass.AnimObjOpenDetailPlanRight.SetActive(false);

		ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.full, null);
		ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.main_scene, null);
	}
};
