using UnityEngine;

/// <summary>
/// The help hint. PHelpParticleMain is the hint's particle; interface_camera switches it off once it
/// has played out.
/// </summary>
public class ManagerHelp
{
	private static ManagerHelp _instance;

	public static GameObject PHelpParticleMain = null;

	public static ManagerHelp Instance
	{
		get
		{
			if (_instance == null)
			{
				_instance = new ManagerHelp();
			}

			return _instance;
		}
	}

	/// <summary>
	/// Called on leaving a scene: a hint still showing is switched off.
	/// </summary>
	public static void CloseAllHelpHint()
	{
		if (PHelpParticleMain != null)
			PHelpParticleMain.SetActive(false);
	}
}
