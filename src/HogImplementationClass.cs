using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// The classic hidden-object game of a scene: a list of words on the table (hog_text_ontable_class
/// with standart_hog_item), each found through the scene items (standart_click_item) named after it
/// with a suffix: "key_1", "key_2" belong to the word "key", which then waits for 2. A found item
/// sends a particle named "particle_" + word to its word, where hog_text_ontable_class counts it.
/// hog_long_classic and hog_shadow are its kinds.
/// </summary>
public class HogImplementationClass : MonoBehaviour
{
	// скорость полета частицы к столику, единиц в секунду
	const float DEF_speed_fly_particle = 12.5f;

	// scene item name -> its entry on the table, while the item is not yet found
	protected Dictionary<string, GameObject> DictObjToTable = new Dictionary<string, GameObject>();

	protected virtual EnHogType TypeHog
	{
		get { return EnHogType.classic; }
	}

	protected virtual List<GameObject> GetTableObjects()
	{
		return ManagerHog.ListFlyHogObjs;
	}

	void Awake()
	{
		ManagerHog.SetCurrentHog(this, TypeHog);
	}

	/// <summary>
	/// Runs after every Awake of the scene, so all entries and items are registered. The entries
	/// join the table panel's objects; each word gets its count and its text (from the hogs XML
	/// tag of the entry's name when there is one).
	/// </summary>
	protected virtual void Start()
	{
		List<GameObject> ListTableObjs = GetTableObjects();

		foreach(GameObject tObj in ListTableObjs)
		{
			if(!ManagerGlobaLFunc.ListBufHogObjs.Contains(tObj))
			{
				ManagerGlobaLFunc.ListBufHogObjs.Add(tObj);
			}
		}

		foreach(GameObject cObj in ManagerHog.ListClickHogObjs)
		{
			int posSuffix = cObj.name.LastIndexOf('_');
			string tableName = (posSuffix > 0) ? cObj.name.Substring(0, posSuffix) : cObj.name;

			foreach(GameObject tObj in ListTableObjs)
			{
				if(tObj.name == tableName)
				{
					DictObjToTable[cObj.name] = tObj;
					break;
				}
			}
		}

		foreach(GameObject tObj in ListTableObjs)
		{
			hog_text_ontable_class tText = tObj.GetComponent<hog_text_ontable_class>();
			if(tText == null) continue;

			tText.countWaiting = 0;
			foreach(GameObject assocObj in DictObjToTable.Values)
			{
				if(assocObj == tObj) tText.countWaiting++;
			}

			xml_processing.ReadTagFromXmlFile(En_typeXml.hogs, tObj.name);
			if(xml_processing.GetLastXmlOperState())
			{
				tText.text_show = xml_processing.GetXmlAttrValue("text");
			}

			// same form as hog_text_ontable_class shows after a hit
			tObj.GetComponent<TextMesh>().text = (tText.countWaiting > 1) ? tText.text_show + " x " + tText.countWaiting.ToString() : tText.text_show;
		}
	}

	/// <summary>
	/// Only items not yet found whose entry is shown on the table answer.
	/// </summary>
	public bool IsAssociatedObjectOnHogTable(GameObject obj)
	{
		GameObject tObj;
		return DictObjToTable.TryGetValue(obj.name, out tObj) && tObj.activeSelf;
	}

	/// <summary>
	/// The item plays its click animation (its event onScaleClickEnd hides it) and a copy of the
	/// main scene particle flies from it to its entry.
	/// </summary>
	public void FlyToHogTable(GameObject obj, string name)
	{
		GameObject tObj = DictObjToTable[name];
		DictObjToTable.Remove(name);

		obj.GetComponent<Animator>().SetTrigger("F_start_scale");

		GameObject particleObj = Instantiate(ManagerHog.PHogParticlesMainScene) as GameObject;
		// the copy must not register itself as the template and hide, as the template does
		DestroyImmediate(particleObj.GetComponent<particle_hog_mainscene_class>());
		particleObj.name = "particle_" + tObj.name;
		particleObj.transform.position = obj.transform.position;
		particleObj.SetActive(true);

		// the entry's trigger needs a collider to meet
		if(particleObj.GetComponent<Collider2D>() == null)
		{
			particleObj.AddComponent<BoxCollider2D>();
		}

		StartCoroutine(FlyParticleProcess(particleObj, tObj));
	}

	/// <summary>
	/// Follows the entry (a silhouette may be sliding) and is destroyed once its particles die out
	/// after arrival.
	/// </summary>
	IEnumerator FlyParticleProcess(GameObject particleObj, GameObject tObj)
	{
		Vector3 targetPos;
		do
		{
			yield return null;

			targetPos = tObj.transform.position;
			targetPos.z = particleObj.transform.position.z;
			particleObj.transform.position = Vector3.MoveTowards(particleObj.transform.position, targetPos, DEF_speed_fly_particle*Time.deltaTime);
		}
		while(Vector3.Distance(particleObj.transform.position, targetPos) > 0f);

		ParticleSystem ps = particleObj.GetComponent<ParticleSystem>();
		if(ps != null)
		{
			ps.Stop();
			while(ps.IsAlive())
			{
				yield return null;
			}
		}
		Destroy(particleObj);
	}

	/// <summary>
	/// Called by an entry once its item is found; the classic list keeps its entries, so nothing
	/// comes in its place.
	/// </summary>
	public virtual GameObject ReNewLastFindedObj(GameObject findedObj)
	{
		return null;
	}
}
