/*
 * Flips a card back half a turn about the Y axis over 0.5 s. It then detaches its first child and
 * gives that child an Animator with ManagerMoneyControl's card controller.
 */
using UnityEngine;
using System.Collections;

public class card_back_class : MonoBehaviour 
{
	const float def_time_rotate = 0.5f;
	//==========================================
	private GameObject childObj;

	private float startTime;

	//==========================================
	public void StartRotateCardBack()
	{
		startTime = Time.time;
		StartCoroutine(ProcessRotation());

	}//StartRotateCardBack

	//=====================================================
	IEnumerator ProcessRotation()
	{
		while(true) 
		{
					// вычисляем какую часть пути мы должны пройти
					float perc_comp = Mathf.Min(1.0f, ((Time.time - startTime)/def_time_rotate));
					
					transform.rotation = Quaternion.Slerp(Quaternion.identity, Quaternion.Euler(0f, 180f, 0f), perc_comp);
									
					if (Mathf.Approximately(1.0f, perc_comp))
					{
						// The object must have at least one child at this point, or GetChild
						// throws.
						childObj = transform.GetChild(0).gameObject;
						childObj.transform.parent =null;
						childObj.transform.rotation = Quaternion.identity;	
						transform.rotation = Quaternion.identity;

						Animator spAnim =  childObj.AddComponent<Animator>();
						spAnim.runtimeAnimatorController = ManagerMoneyControl.AnimCtrlResCardOperation;
						break;
					}	

			
			yield return null;
		}
	}// IEnumerator ProcessRotation()

	private void OnEndMoveToLeft1()
	{
	}
}
