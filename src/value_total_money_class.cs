/*
 * Registers the total value field, which also loads the shared money resources, and keeps it
 * across scenes.
 */
using UnityEngine;

public class value_total_money_class : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		DontDestroyOnLoad(gameObject);
		
		ManagerMoneyControl.SetReferenceMoneyFieldTotalObj(gameObject);
	}
}
