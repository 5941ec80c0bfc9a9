using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A list longer than the table: the table has a place for each EnHogTextPos, the words beyond
/// wait hidden in their order of registration, and each found word gives its place to the next.
/// </summary>
public class hog_long_classic : HogImplementationClass
{
	const int DEF_count_places_on_table = (int)EnHogTextPos.right_bottom + 1;

	List<GameObject> ListWaitingTableObjs = new List<GameObject>();

	protected override EnHogType TypeHog
	{
		get { return EnHogType.long_classic; }
	}

	protected override void Start()
	{
		base.Start();

		List<GameObject> ListTableObjs = GetTableObjects();
		for(int i = DEF_count_places_on_table; i < ListTableObjs.Count; i++)
		{
			ListTableObjs[i].SetActive(false);
			ListWaitingTableObjs.Add(ListTableObjs[i]);
		}
	}

	/// <summary>
	/// Shows the next waiting word in the found word's place and returns it; null when none waits.
	/// </summary>
	public override GameObject ReNewLastFindedObj(GameObject findedObj)
	{
		if(ListWaitingTableObjs.Count == 0) return null;

		GameObject nextObj = ListWaitingTableObjs[0];
		ListWaitingTableObjs.RemoveAt(0);

		nextObj.transform.position = findedObj.transform.position;
		nextObj.SetActive(true);

		return nextObj;
	}
}
