/*
 * While DoScale is set, grows the object uniformly from zero at 0.7 units per second up to 7, and
 * spins it 10 degrees about z every frame; Start overrides any inspector values.
 */
using UnityEngine;

public class ScaleUmbrella : MonoBehaviour {

	public float scaleSpeed;
	private float scale;
	public float scaleLimit;
	public bool DoScale;
	

	// Use this for initialization
	void Start () {
		scaleSpeed = 0.7f;
		scale = 0;
		scaleLimit = 7f;
	}
	
	// Update is called once per frame
	void Update () {
	    if(DoScale)
	    {
	        scale += Time.deltaTime * scaleSpeed;
	        if(transform.localScale.x < scaleLimit)
	        {
	            transform.localScale = new Vector3(scale ,scale ,scale );
	        }
	        // scale keeps rising past the limit, so the final step can overshoot 7; this clamps it
	        // back.
	        if(transform.localScale.x > scaleLimit)
	        {
	            transform.localScale = new Vector3(scaleLimit ,scaleLimit ,scaleLimit );
	        }
	    }
	    transform.Rotate(new Vector3(0, 0,10));
	}
	
	
	void OnCollisionEnter(Collision collision)
	{
	}
	  
}
