using UnityEngine;

/// <summary>
/// The prize cabinet screen: its camera and the coins and bucks that float to the counters.
/// </summary>
public class pUIPrizeCabinetReferences : MonoBehaviour
{
	public GameObject dragCamera;
	public GameObject floatingCoins;
	public GameObject floatingBucks;
}
