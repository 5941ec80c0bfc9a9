using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Silhouettes in a row on the table (hog_shadow_ontable_class). Those hidden by
/// standart_shadow_item wait; a found silhouette leaves the row, the ones after it slide left
/// into the freed places and the next waiting one appears in the last place.
/// </summary>
public class hog_shadow : HogImplementationClass
{
	List<GameObject> ListVisibleShadows = new List<GameObject>();
	List<GameObject> ListWaitingShadows = new List<GameObject>();

	protected override EnHogType TypeHog
	{
		get { return EnHogType.shadow; }
	}

	protected override List<GameObject> GetTableObjects()
	{
		return ManagerHog.ListShadowHogObjs;
	}

	protected override void Start()
	{
		base.Start();

		foreach(GameObject sObj in GetTableObjects())
		{
			if(sObj.activeSelf)
			{
				ListVisibleShadows.Add(sObj);
			}
			else
			{
				ListWaitingShadows.Add(sObj);
			}
		}
		ListVisibleShadows.Sort((a, b) => a.transform.position.x.CompareTo(b.transform.position.x));
	}

	public override GameObject ReNewLastFindedObj(GameObject findedObj)
	{
		// places of the row, taken where the silhouettes stop (one may still be sliding)
		float[] ArrPlacesX = new float[ListVisibleShadows.Count];
		for(int i = 0; i < ListVisibleShadows.Count; i++)
		{
			hog_shadow_ontable_class shadowComp = ListVisibleShadows[i].GetComponent<hog_shadow_ontable_class>();
			ArrPlacesX[i] = shadowComp.isMoving ? shadowComp.newpositionV3.x : ListVisibleShadows[i].transform.position.x;
		}

		ListVisibleShadows.Remove(findedObj);

		for(int i = 0; i < ListVisibleShadows.Count; i++)
		{
			if(!Mathf.Approximately(ListVisibleShadows[i].transform.position.x, ArrPlacesX[i]))
			{
				ListVisibleShadows[i].GetComponent<hog_shadow_ontable_class>().StartMoveToNewPosition(ArrPlacesX[i]);
			}
		}

		GameObject nextObj = null;
		if(ListWaitingShadows.Count != 0 && ArrPlacesX.Length != 0)
		{
			nextObj = ListWaitingShadows[0];
			ListWaitingShadows.RemoveAt(0);

			Vector3 posV3 = nextObj.transform.position;
			posV3.x = ArrPlacesX[ArrPlacesX.Length - 1];
			nextObj.transform.position = posV3;
			nextObj.SetActive(true);

			ListVisibleShadows.Add(nextObj);
		}

		return nextObj;
	}
}
