using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The pop-up menus: the objects of each menu under its key, the one open menu, and its opening.
/// A menu with parameters whose countDivParts is above zero opens through the texture camera: its
/// objects are drawn by that camera alone, while the camera's child parts (ScrShotRendMenuClass,
/// named "..._1" .. "..._N" in child order; animator triggers F_start_scale_open and
/// F_start_scale_full_image, whose clips end with its events) scale open one after another, slide as horizontal bands when the opening
/// type says so, and scale their full image away; then the objects show on their own layers. Any
/// other menu shows at once. At the end the menu's objects get OnEndOpenRenderMenu.
/// </summary>
public static class ManagerRenderMenuClass
{
	/// <summary>
	/// Which state of a menu button (RenderMenuParameters.bufStateButtons) makes it active.
	/// </summary>
	public enum En_condition_enable
	{
	};

	public enum En_opening_type
	{
		scale_parts = 0,
		horiz_bands
	};

	private enum En_stateOpening
	{
		none = 0,
		scale_parts,
		move_bands,
		scale_full_image
	};

	/// <summary>
	/// Background of the open menu (RenderMenuParameters.Name_bgMenuObj, or else the menu's object
	/// carrying subbg_for_rend_menu_class); null when none.
	/// </summary>
	public static GameObject bgMenuObj = null;

	private static Camera PTextureCamera = null;
	private static Dictionary<string, List<GameObject>> DictRendMenu = new Dictionary<string, List<GameObject>>();
	private static Dictionary<string, RenderMenuParameters> DictRendMenuParam = new Dictionary<string, RenderMenuParameters>();
	private static string OpenedKeyMenu = string.Empty;

	private static En_stateOpening stateOpening = En_stateOpening.none;
	private static List<GameObject> ListParts = new List<GameObject>();
	private static Dictionary<GameObject, int> DictSavedLayers = new Dictionary<GameObject, int>();

	public static void SetReferenceTextureCamera(Camera cam)
	{
		PTextureCamera = cam;
	}

	/// <summary>
	/// Adds obj to the menu of key; param, when not null, becomes that menu's parameters.
	/// </summary>
	public static void AddObjToDictionaryRendMenu(string key, GameObject obj, RenderMenuParameters param)
	{
		List<GameObject> list;
		if (!DictRendMenu.TryGetValue(key, out list))
		{
			list = new List<GameObject>();
			DictRendMenu.Add(key, list);
		}
		if (!list.Contains(obj))
			list.Add(obj);
		if (param != null)
			DictRendMenuParam[key] = param;
	}

	public static void RemoveKeyFromDictionaryRendMenu(string key)
	{
		if (OpenedKeyMenu == key)
		{
			OpenedKeyMenu = string.Empty;
			bgMenuObj = null;
		}
		DictRendMenu.Remove(key);
		DictRendMenuParam.Remove(key);
	}

	/// <summary>
	/// Key of the open menu, or empty.
	/// </summary>
	public static string GetOpenedKeyMenu()
	{
		return OpenedKeyMenu;
	}

	/// <summary>
	/// Opens the menu of key, closing another open one first.
	/// </summary>
	public static void OpenRenderMenu(string key)
	{
		if (OpenedKeyMenu == key)
			return;
		if (OpenedKeyMenu != string.Empty)
			CloseRenderMenu();

		OpenedKeyMenu = key;
		RenderMenuParameters param;
		DictRendMenuParam.TryGetValue(key, out param);

		bgMenuObj = null;
		foreach (GameObject obj in GetMenuObjects(key))
		{
			if ((param != null && !string.IsNullOrEmpty(param.Name_bgMenuObj)) ? (obj.name == param.Name_bgMenuObj)
				: (obj.GetComponent<subbg_for_rend_menu_class>() != null))
			{
				bgMenuObj = obj;
				break;
			}
		}

		ListParts.Clear();
		if (param != null && param.countDivParts > 0 && PTextureCamera != null)
		{
			Transform camTr = PTextureCamera.transform;
			for (int i = 0; i < camTr.childCount && ListParts.Count < param.countDivParts; i++)
			{
				if (camTr.GetChild(i).GetComponent<ScrShotRendMenuClass>() != null)
					ListParts.Add(camTr.GetChild(i).gameObject);
			}
		}

		if (ListParts.Count == 0)
		{
			foreach (GameObject obj in GetMenuObjects(key))
				obj.SetActive(true);
			EndOpenRenderMenu();
			return;
		}

		// The objects go to the texture camera's layer until the parts have opened.
		int layerTexCam = LayerMask.NameToLayer("RendTexture_camera");
		DictSavedLayers.Clear();
		foreach (GameObject obj in GetMenuObjects(key))
		{
			DictSavedLayers[obj] = obj.layer;
			obj.layer = layerTexCam;
			obj.SetActive(true);
		}
		PTextureCamera.cullingMask = 1 << layerTexCam;
		PTextureCamera.gameObject.SetActive(true);
		foreach (GameObject part in ListParts)
			part.SetActive(true);

		stateOpening = En_stateOpening.scale_parts;
		ListParts[0].GetComponent<Animator>().SetTrigger("F_start_scale_open");
	}

	/// <summary>
	/// Hides the open menu.
	/// </summary>
	public static void CloseRenderMenu()
	{
		if (stateOpening != En_stateOpening.none)
			EndOfParts();

		foreach (GameObject obj in GetMenuObjects(OpenedKeyMenu))
			obj.SetActive(false);

		OpenedKeyMenu = string.Empty;
		bgMenuObj = null;
	}

	/// <summary>
	/// Part numPart (from 1) has scaled open: the next one starts.
	/// </summary>
	public static void CallOnEndPartOfScaleOpen(int numPart)
	{
		if (stateOpening == En_stateOpening.scale_parts && numPart < ListParts.Count)
			ListParts[numPart].GetComponent<Animator>().SetTrigger("F_start_scale_open");
	}

	/// <summary>
	/// The last part has scaled open: the bands slide by the menu's offset, or the full image goes.
	/// </summary>
	public static void CallOnEndOfLastScaleOpen(int numPart)
	{
		if (stateOpening != En_stateOpening.scale_parts || numPart != ListParts.Count)
			return;

		RenderMenuParameters param = DictRendMenuParam[OpenedKeyMenu];
		if (param.openType == En_opening_type.horiz_bands)
		{
			stateOpening = En_stateOpening.move_bands;
			foreach (GameObject part in ListParts)
				part.GetComponent<ScrShotRendMenuClass>().StartHorizBandMove(part.transform.position.x + param.offset_pos_v3.x);
		}
		else
			StartScaleFullImage();
	}

	/// <summary>
	/// A band has reached its place (called on every frame after that).
	/// </summary>
	public static void CallOnEndMoveHorizBand()
	{
		if (stateOpening == En_stateOpening.move_bands)
			StartScaleFullImage();
	}

	/// <summary>
	/// The full image has gone: the menu is open.
	/// </summary>
	public static void CallOnEndCloseFullImage()
	{
		if (stateOpening != En_stateOpening.scale_full_image)
			return;
		EndOfParts();
		EndOpenRenderMenu();
	}

	// The objects show on their own layers while the full image scales away over them.
	private static void StartScaleFullImage()
	{
		stateOpening = En_stateOpening.scale_full_image;
		RestoreLayers();
		foreach (GameObject part in ListParts)
			part.GetComponent<Animator>().SetTrigger("F_start_scale_full_image");
	}

	private static void RestoreLayers()
	{
		foreach (KeyValuePair<GameObject, int> pair in DictSavedLayers)
		{
			if (pair.Key != null)
				pair.Key.layer = pair.Value;
		}
		DictSavedLayers.Clear();
	}

	// Parts and texture camera hidden, the objects back on their own layers.
	private static void EndOfParts()
	{
		stateOpening = En_stateOpening.none;
		RestoreLayers();
		foreach (GameObject part in ListParts)
			part.SetActive(false);
		ListParts.Clear();
		PTextureCamera.gameObject.SetActive(false);
	}

	private static void EndOpenRenderMenu()
	{
		foreach (GameObject obj in GetMenuObjects(OpenedKeyMenu))
			obj.SendMessage("OnEndOpenRenderMenu", null, SendMessageOptions.DontRequireReceiver);
	}

	// The menu's objects that still exist (a scene's objects go with the scene).
	private static List<GameObject> GetMenuObjects(string key)
	{
		List<GameObject> result = new List<GameObject>();
		List<GameObject> list;
		if (DictRendMenu.TryGetValue(key, out list))
		{
			foreach (GameObject obj in list)
			{
				if (obj != null)
					result.Add(obj);
			}
		}
		return result;
	}
}
