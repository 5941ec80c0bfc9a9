using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Queues of timed sprite operations (alpha fades, endless alpha pulses, scaling, ripples) that
/// interface_camera.Update advances every frame while their F_pack_*_active flag is set. An object
/// queued again replaces its earlier entry in that queue; a destroyed object drops out.
/// </summary>
public static class ManagerPackOperation
{
	private class PackItem
	{
		public GameObject obj;
		public SpriteRenderer sprite;
		public float startTime;
		public float time;          // fade / scale time; pulse: time from max to min
		public float timeBack;      // pulse: time from min back to max
		public float valueFrom;     // alpha or scale at the start; pulse: max alpha
		public float valueTo;       // target alpha or scale; pulse: min alpha
		public Vector3 scaleFrom;
		public bool bScaleX;
		public bool bScaleY;
		public bool bEndless;
		public float alphaEnd;
		public bool bDeactivateAtEnd;
		public bool bDestroyAtEnd;
	}

	public static bool F_pack_scale_active = false;
	public static bool F_pack_alpha_active = false;
	public static bool F_pack_pulse_active = false;
	public static bool F_pack_ripple_active = false;

	private static List<PackItem> ListScalePack = new List<PackItem>();
	private static List<PackItem> ListAlphaPack = new List<PackItem>();
	private static List<PackItem> ListPulsePack = new List<PackItem>();
	// No caller queues a ripple; the queue is only emptied.
	private static List<PackItem> ListRipplePack = new List<PackItem>();

	/// <summary>
	/// The sprite's alpha goes from its current value to alpha over time. b_activate shows an
	/// inactive object first, from alpha 0; b_from_opposite starts from 1 - alpha; at the end the
	/// object is deactivated or destroyed if asked.
	/// </summary>
	public static void QueueAppearDisappearSprite(GameObject obj, float time, float alpha, bool b_activate,
	                                              bool b_from_opposite = false, bool b_deactivate_at_end = false, bool b_destroy_at_end = false)
	{
		PackItem item = NewItem(obj, time);

		if (b_activate && !obj.activeSelf)
		{
			SetAlpha(item.sprite, 0f);
			obj.SetActive(true);
		}
		if (b_from_opposite)
			SetAlpha(item.sprite, 1f - alpha);

		item.valueFrom = (item.sprite != null) ? item.sprite.color.a : alpha;
		item.valueTo = alpha;
		item.bDeactivateAtEnd = b_deactivate_at_end;
		item.bDestroyAtEnd = b_destroy_at_end;

		F_pack_alpha_active = AddToPack(ListAlphaPack, item);
	}

	/// <summary>
	/// The sprite's alpha goes from alpha_max to alpha_min over time_down and back over time_up,
	/// again and again while b_endless; otherwise once, ending at alpha_end.
	/// </summary>
	public static void QueuePulseSprite(GameObject obj, float time_down, float time_up, float alpha_max, float alpha_min,
	                                    bool b_activate, bool b_endless, float alpha_end)
	{
		PackItem item = NewItem(obj, time_down);

		if (b_activate)
			obj.SetActive(true);

		item.timeBack = time_up;
		item.valueFrom = alpha_max;
		item.valueTo = alpha_min;
		item.bEndless = b_endless;
		item.alphaEnd = alpha_end;

		F_pack_pulse_active = AddToPack(ListPulsePack, item);
	}

	/// <summary>
	/// The object's local scale goes to scale over time, on x and/or y.
	/// </summary>
	public static void QueueScaleSprite(GameObject obj, float scale, bool b_scale_x, bool b_scale_y, float time,
	                                    bool b_activate, bool b_deactivate_at_end)
	{
		PackItem item = NewItem(obj, time);

		if (b_activate)
			obj.SetActive(true);

		item.scaleFrom = obj.transform.localScale;
		item.valueTo = scale;
		item.bScaleX = b_scale_x;
		item.bScaleY = b_scale_y;
		item.bDeactivateAtEnd = b_deactivate_at_end;

		F_pack_scale_active = AddToPack(ListScalePack, item);
	}

	//--- b_all: the whole queue is emptied, whatever obj is
	public static void RemoveFromQueueAppearDisappearPack(GameObject obj, bool b_all)
	{
		F_pack_alpha_active = RemoveFromPack(ListAlphaPack, obj, b_all);
	}

	public static void RemoveFromQueueScalingPack(GameObject obj, bool b_all)
	{
		F_pack_scale_active = RemoveFromPack(ListScalePack, obj, b_all);
	}

	public static void RemoveFromQueuePulsePack(GameObject obj, bool b_all)
	{
		F_pack_pulse_active = RemoveFromPack(ListPulsePack, obj, b_all);
	}

	public static void RemoveFromQueueRipplePack(GameObject obj, bool b_all)
	{
		F_pack_ripple_active = RemoveFromPack(ListRipplePack, obj, b_all);
	}

	public static void DisappearAppearPackObjects()
	{
		for (int i = ListAlphaPack.Count - 1; i >= 0; i--)
		{
			PackItem item = ListAlphaPack[i];
			if (item.obj == null)
			{
				ListAlphaPack.RemoveAt(i);
				continue;
			}

			float k = GetProgress(item);
			SetAlpha(item.sprite, item.valueFrom + (item.valueTo - item.valueFrom) * k);

			if (k >= 1f)
			{
				ListAlphaPack.RemoveAt(i);
				EndItem(item);
			}
		}
		F_pack_alpha_active = ListAlphaPack.Count > 0;
	}

	public static void PulsePackObjects()
	{
		for (int i = ListPulsePack.Count - 1; i >= 0; i--)
		{
			PackItem item = ListPulsePack[i];
			if (item.obj == null)
			{
				ListPulsePack.RemoveAt(i);
				continue;
			}

			float period = item.time + item.timeBack;
			float t = Time.time - item.startTime;

			if (!item.bEndless && (t >= period))
			{
				SetAlpha(item.sprite, item.alphaEnd);
				ListPulsePack.RemoveAt(i);
				continue;
			}

			t %= period;
			if (t < item.time)
				SetAlpha(item.sprite, item.valueFrom + (item.valueTo - item.valueFrom) * t / item.time);
			else
				SetAlpha(item.sprite, item.valueTo + (item.valueFrom - item.valueTo) * (t - item.time) / item.timeBack);
		}
		F_pack_pulse_active = ListPulsePack.Count > 0;
	}

	public static void ScalingPackObjects()
	{
		for (int i = ListScalePack.Count - 1; i >= 0; i--)
		{
			PackItem item = ListScalePack[i];
			if (item.obj == null)
			{
				ListScalePack.RemoveAt(i);
				continue;
			}

			float k = GetProgress(item);
			Vector3 scale = item.scaleFrom;
			if (item.bScaleX)
				scale.x += (item.valueTo - scale.x) * k;
			if (item.bScaleY)
				scale.y += (item.valueTo - scale.y) * k;
			item.obj.transform.localScale = scale;

			if (k >= 1f)
			{
				ListScalePack.RemoveAt(i);
				EndItem(item);
			}
		}
		F_pack_scale_active = ListScalePack.Count > 0;
	}

	public static void RipplePackObjects()
	{
		ListRipplePack.RemoveAll(item => item.obj == null);
		F_pack_ripple_active = ListRipplePack.Count > 0;
	}

	private static PackItem NewItem(GameObject obj, float time)
	{
		PackItem item = new PackItem();
		item.obj = obj;
		item.sprite = obj.GetComponent<SpriteRenderer>();
		item.startTime = Time.time;
		item.time = time;
		return item;
	}

	private static bool AddToPack(List<PackItem> list, PackItem item)
	{
		list.RemoveAll(old => old.obj == item.obj);
		list.Add(item);
		return true;
	}

	private static bool RemoveFromPack(List<PackItem> list, GameObject obj, bool b_all)
	{
		if (b_all)
			list.Clear();
		else
			list.RemoveAll(item => item.obj == obj);

		return list.Count > 0;
	}

	private static float GetProgress(PackItem item)
	{
		if (item.time <= 0f)
			return 1f;

		return Mathf.Min((Time.time - item.startTime) / item.time, 1f);
	}

	private static void EndItem(PackItem item)
	{
		if (item.bDeactivateAtEnd)
			item.obj.SetActive(false);
		if (item.bDestroyAtEnd)
			Object.Destroy(item.obj);
	}

	private static void SetAlpha(SpriteRenderer sprite, float alpha)
	{
		if (sprite == null)
			return;

		Color color = sprite.color;
		color.a = alpha;
		sprite.color = color;
	}
}
