using UnityEngine;

/// <summary>
/// A prize's rotation as it was spawned.
/// </summary>
public class pOriginalPrizeState : MonoBehaviour
{
	public Quaternion originalRotation = Quaternion.identity;
}
