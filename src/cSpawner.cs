using UnityEngine;

/// <summary>
/// What the table spawns from.
/// </summary>
public static class cSpawner
{
	/// <summary>
	/// The table's coin and prize effects, on its "CoinReferences" object.
	/// </summary>
	public static pCoinReferences coinRefData
	{
		get { return GameObject.Find("CoinReferences").GetComponent<pCoinReferences>(); }
	}
}
