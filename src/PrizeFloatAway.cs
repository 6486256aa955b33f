/*
 * On enable, prizes not tagged EventPrefab stop physics and collision; every prize gets a collect
 * effect attached, returns to its stored original rotation and is destroyed 5 s later.
 */
using UnityEngine;

public class PrizeFloatAway : MonoBehaviour
{
	
	void OnEnable()
	{
		if(gameObject.tag == "EventPrefab")
		{
		}
		else
		{
			GetComponent<Rigidbody>().isKinematic = true;		
			GetComponent<MeshCollider>().enabled = false;
		}

		Quaternion rotation = Quaternion.Euler(0, 0, 0);
		Vector3 itemTargetPos = transform.position;
		GameObject prizeObject = (GameObject)Instantiate( cSpawner.coinRefData.pfx_prizeCollect, itemTargetPos, rotation);
		prizeObject.transform.parent = transform;
		transform.rotation = GetComponent<pOriginalPrizeState>().originalRotation;

		Destroy(gameObject, 5.0f);
	}
	
	void FixedUpdate ()
{
		// Rise and spin are fixed amounts per physics step, not scaled by elapsed time.
		transform.position += new Vector3(0, gSimulation.prizeFloatSpeed, 0);
		transform.Rotate(new Vector3(0, gSimulation.prizeRotSpeed, 0));
	}
}
