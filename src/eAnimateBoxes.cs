/*
 * Blinks parent on and off every 0.2 seconds and restarts the timer whenever this component is
 * enabled.
 */
using UnityEngine;

public class eAnimateBoxes : MonoBehaviour
{
	float startTime;
	
	public GameObject parent;
	
	void OnEnable()
	{
		startTime = Time.time;
	}
	
	void Update()
	{
		if((Time.time - startTime) >= 0.2f)
		{
			startTime = Time.time;
			NGUITools.SetActive(parent,!parent.activeSelf);
		}
	}
}
