using UnityEngine;

/// <summary>
/// The quest prize box's idle animation until it opens.
/// </summary>
public class ePrizeAnimate : MonoBehaviour
{
	void Update()
	{
		throw new System.NotImplementedException("issue #7");
	}
}
