using UnityEngine;

/// <summary>
/// The table's coin and prize effects.
/// </summary>
public class pCoinReferences : MonoBehaviour
{
	public GameObject pfx_prizeCollect;
}
