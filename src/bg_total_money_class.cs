/*
 * Registers its object as the total-money background and keeps it across scene loads.
 */
using UnityEngine;

public class bg_total_money_class : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		ManagerMoneyControl.SetReferenceMoneyBgTotalObj(gameObject);
		
		DontDestroyOnLoad(gameObject);
	}
}
