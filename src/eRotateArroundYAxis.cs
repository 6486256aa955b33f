using UnityEngine;

/// <summary>
/// Turns its object around the Y axis, speed degrees a second.
/// </summary>
public class eRotateArroundYAxis : MonoBehaviour
{
	public float speed = 90f;

	void Update()
	{
		transform.Rotate(0, speed * Time.deltaTime, 0);
	}
}
