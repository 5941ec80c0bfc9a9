using UnityEngine;

/// <summary>
/// Shakes the camera it sits on. ShakeControl(true, intensity, decay) moves it about its place by up
/// to intensity in x and y each frame, the intensity falling by decay every frame; at zero the camera
/// is put back and ManagerCallBackClass.OnEndCameraShake is told. ShakeControl(false, ...) stops it.
/// </summary>
public class camera_shake_behav : MonoBehaviour
{
	Vector3 originPosition;
	float shake_intensity = 0f;
	float shake_decay = 0f;
	bool F_shaking = false;

	public void ShakeControl(bool bShake, float intensity, float decay)
	{
		if (bShake)
		{
			// a shake started during another keeps the place the first one started from
			if (!F_shaking)
			{
				originPosition = transform.position;
			}
			F_shaking = true;
			shake_intensity = intensity;
			shake_decay = decay;
		}
		else if (F_shaking)
		{
			StopShake();
		}
	}

	void Update()
	{
		if (!F_shaking)
			return;

		if (shake_intensity > 0f)
		{
			Vector3 V3Pos = originPosition;
			V3Pos.x += Random.Range(-shake_intensity, shake_intensity);
			V3Pos.y += Random.Range(-shake_intensity, shake_intensity);
			transform.position = V3Pos;
			shake_intensity -= shake_decay;
		}
		else
		{
			StopShake();
		}
	}

	void StopShake()
	{
		F_shaking = false;
		transform.position = originPosition;
		ManagerCallBackClass.OnEndCameraShake(GetComponent<Camera>());
	}
}
