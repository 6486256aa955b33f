using UnityEngine;

public class ShieldWallMove : MonoBehaviour
{	
	public float xSpeed; 				// wall X speed		
	public float targetX; 				// x position that wall want to go before start	
    private Vector3 defaultPosition; 	// wall default position        
	
	// set reference
	private void Awake ()
	{
		defaultPosition = gameObject.transform.position;
	}	
	
	// move wall
	private void FixedUpdate ()
	{
		// The sign of xSpeed picks the direction; the wall moves until it passes targetX and can
		// stop up to one step beyond it.
		if(xSpeed < 0 )// left
		{
			if(transform.position.x > targetX)
			{
				// position of wall
				transform.Translate(new Vector3(xSpeed, 0f, 0f) * Time.deltaTime);
			}
		}
		else // right
		{
		    if(transform.position.x < targetX)
			{
				// position of wall
				transform.Translate(new Vector3(xSpeed, 0f, 0f) * Time.deltaTime);
			}
		}
	}
	
	public void Reset()
	{
		// Back to the position saved in Awake, not wherever it was last enabled.
		transform.position = defaultPosition;
	}
}
