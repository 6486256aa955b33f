using UnityEngine;

/// <summary>
/// What the table spawns from.
/// </summary>
public static class cSpawner
{
	public static pCoinReferences coinRefData
	{
		get
		{
			throw new System.NotImplementedException("issue #8");
		}
	}
}
