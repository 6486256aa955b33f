/*
 * Resets the material to fully opaque on enable and starts a named ping-pong fade loop, which is
 * stopped by that name on disable.
 */
using UnityEngine;

public class TapHereAnim : MonoBehaviour
{
	void OnEnable()
	{
		Color colorSet = gameObject.GetComponent<Renderer>().material.color;
		colorSet.a = 1;
		gameObject.GetComponent<Renderer>().material.color = colorSet;
		
		// Setting Fader
		iTween.FadeTo(gameObject,iTween.Hash("name", "tapFader", "alpha", 1.0f, "delay", 0.25f, "amount", 0.1f , "time", 0.5f , "loopType", iTween.LoopType.pingPong ));
	}
	
	void OnDisable()
	{
		iTween.StopByName("tapFader");	
	}
}
