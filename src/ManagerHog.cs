using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The hidden-object games of a scene: the scene's clickable items, the list entries on the table
/// (words or silhouettes) and the running game register here; the lists are dropped on leaving the
/// scene. The particle templates live in the persist scene and are kept.
/// </summary>
public static class ManagerHog
{
	public static EnHogType CurrentHogType = EnHogType.any;

	// the running game (HogImplementationClass, hog_long_classic or hog_shadow) of the scene
	public static HogImplementationClass PCurrentHog = null;

	public static List<GameObject> ListClickHogObjs = new List<GameObject>();
	public static List<GameObject> ListFlyHogObjs = new List<GameObject>();
	public static List<GameObject> ListShadowHogObjs = new List<GameObject>();

	public static GameObject PParticlesSupplyObj;
	public static GameObject PParticlesDissappearObj;
	public static GameObject PHogParticlesMainScene;

	// решетки столика
	public static GameObject PGate1Close;
	public static GameObject PGate2Close;
	public static GameObject PGate3Close;
	public static bool stateGate1;
	public static bool stateGate2;
	public static bool stateGate3;
	public static Vector3 initial_position_Gate1;
	public static Vector3 initial_position_Gate2;
	public static Vector3 initial_position_Gate3;
	public static float openGateDistance;

	// scene item to be found (standart_click_item)
	public static void RegisterAsClickHogObject(GameObject gObj)
	{
		if(!ListClickHogObjs.Contains(gObj)) ListClickHogObjs.Add(gObj);
	}

	// word on the table the found item's particle flies to (standart_hog_item)
	public static void RegisterAsFlyHogObject(GameObject gObj)
	{
		if(!ListFlyHogObjs.Contains(gObj)) ListFlyHogObjs.Add(gObj);
	}

	// silhouette on the table; hidden ones wait to be shown (standart_shadow_item)
	public static void RegisterAsShadowHogObject(GameObject gObj)
	{
		if(!ListShadowHogObjs.Contains(gObj)) ListShadowHogObjs.Add(gObj);
	}

	public static void SetReferenceParticlesSupplyObject(GameObject gObj)
	{
		PParticlesSupplyObj = gObj;
	}

	public static void SetReferenceParticlesDissappearObject(GameObject gObj)
	{
		PParticlesDissappearObj = gObj;
	}

	public static void SetReferenceHogParticlesMainScene(GameObject gObj)
	{
		PHogParticlesMainScene = gObj;
	}

	public static void SetCurrentHog(HogImplementationClass hog, EnHogType typeHog)
	{
		PCurrentHog = hog;
		CurrentHogType = typeHog;
	}

	/// <summary>
	/// The long and shadow games are kinds of the classic one, so asking for classic (or any)
	/// answers whichever game runs; asking for a kind answers only a game of that kind.
	/// </summary>
	public static HogImplementationClass GetHogReference(EnHogType typeHog)
	{
		if(typeHog == EnHogType.any || typeHog == EnHogType.classic || typeHog == CurrentHogType)
		{
			return PCurrentHog;
		}
		return null;
	}

	public static void DeInitHogManager()
	{
		PCurrentHog = null;
		CurrentHogType = EnHogType.any;

		ListClickHogObjs.Clear();
		ListFlyHogObjs.Clear();
		ListShadowHogObjs.Clear();

		PGate1Close = null;
		PGate2Close = null;
		PGate3Close = null;
		stateGate1 = false;
		stateGate2 = false;
		stateGate3 = false;
	}
}
