/*
 * Drops the oldest entry from the shown card objects and from the saved card names together,
 * keeping both lists aligned.
 */
using UnityEngine;

public class card_doubled_played_class : MonoBehaviour {
//===========================================
	void OnEndMoveToLeft1()
	{
		ManagerMoneyControl.ListPrevCardsObjDouble.RemoveAt(0);
		ManagerGlobaLFunc.PStructSave_double.ListPrevCardsNameDouble.RemoveAt(0);
	}
}
