using UnityEngine;

/// <summary>
/// The player's options.
/// </summary>
public static class cOptions
{
	/// <summary>
	/// Vibrates the device, when the player has vibration on.
	/// </summary>
	public static void Vibrate()
	{
		if (cMasterPrefs.Instance.VibrationOn)
		{
			Handheld.Vibrate();
		}
	}
}
