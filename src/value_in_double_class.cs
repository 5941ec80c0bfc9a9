/*
 * Registers this object with ManagerMoneyControl as the in-double money field at start.
 */
using UnityEngine;

public class value_in_double_class : MonoBehaviour 
{
void Start()
{
	ManagerMoneyControl.SetReferenceMoneyFieldInDoubleObj(gameObject);
}

}
