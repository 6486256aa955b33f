/*
 * Eases the object's y rotation toward rotTarget once startDelay seconds have passed since Start
 * or Reset, keeping x and z; Reset snaps y to defaultRotation and restarts the delay.
 */
using UnityEngine;

public class ShieldPropRotate : MonoBehaviour {

    public float rotSpeed;
    public float rotTarget;
    public float startDelay;
    public float startTime;
	public float defaultRotation;
	

    public void Start()
    {
        startTime = Time.time;
    }

	// Update is called once per frame
	public void FixedUpdate ()
    {
        if (transform.eulerAngles.y != rotTarget && Time.time - startTime > startDelay)
        {
            Quaternion targetRotation = Quaternion.Euler(transform.eulerAngles.x, rotTarget, transform.eulerAngles.z);
            // Each step covers the fraction rotSpeed times deltaTime of the remaining angle, so
            // the turn slows near the target.
            transform.rotation = Quaternion.Slerp(transform.rotation, targetRotation, Time.deltaTime * rotSpeed);
        }
	}
	
	public void Reset()
    {
		startTime = Time.time;
        transform.rotation = Quaternion.Euler(transform.eulerAngles.x, defaultRotation, transform.eulerAngles.z);
    }
	  
}
