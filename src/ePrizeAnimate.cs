using UnityEngine;

/// <summary>
/// The quest prize box's idle animation until it opens: it swells and shrinks by a twentieth
/// once a second.
/// </summary>
public class ePrizeAnimate : MonoBehaviour
{
	private Vector3 baseScale;

	void Start()
	{
		baseScale = transform.localScale;
	}

	void Update()
	{
		transform.localScale = baseScale * (1f + 0.05f * Mathf.Sin(Time.time * 2f * Mathf.PI));
	}
}
