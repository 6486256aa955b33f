using UnityEngine;
using System.Collections;

/// <summary>
/// Walks forward along z to targetZ, throws, then turns through rotationValue between throws until
/// powerValue throws are done, turns back to y 0 and walks back to its start.
/// </summary>
public class MonkeyCoconutAnimation : MonoBehaviour
{
	public float zSpeed; 			// monkey forward speed	
	public float targetZ; 			// z position that monkey want to go before start throwing					
	
	private Vector3 defaultPosition; 			// monkey default position		
	private bool isAnimationPlay; 				// play while monkey is throwing the coconut
	private Animator monkeyAnimator; 			// monkey animation	
  	
    public bool isMoveForward = true;			// force monkey to come back to default location after ball gone		
									
	private bool isRotating = false;			// monkey stop at specific location after all ball throwned	
	public float yRotationSpeed;				// speed while monkey rotating from 1 to 5 rotations	
	
	/// <summary>
	/// Angles are in degrees and compared against rounded eulerAngles.y, which Unity reports in 0
	/// to 360, so 360 can only match when the rounding pushes it up; an angle outside that range is
	/// never reached.
	/// </summary>
	private int[] rotationValue = new int[4] {18,0,342,360};	// monkey rotation angles for specific targte from 1 to 5 rotation
	private int rotationIndex = 0;				// current rotation with rotationValue		
	private bool rotateToDefault;				// after all ball thrown, rotated to default position

	private float velocityFactor;				// ball speed
	private bool isCoconutMoveUpfromBasket;		// move coconut to basket
	
    /// <summary>
    /// Static, so every instance shares one throw count; the throws done, rotationIndex plus the
    /// first, must hit it exactly, since the check is != rather than &lt;.
    /// </summary>
    public static int powerValue = 10;			// number of shots/rotations

    public GameObject spawnSource;          // spawn point for spawning the coconut
    public GameObject targetSource;		    // target point
	
	private static pInactiveReferences refs;	// inactive references	

	public GameObject coconut;					// coconut ref
	public GameObject coconutRef;				// coconut ref
	public Vector3 coconutRefDefaultPos; 		// coconut ref default position

	// Initialize variables
	private void Start ()
	{
		Initialize ();
	}	

	private void Initialize()
	{
		refs =  GameObject.Find("InactiveReferences").GetComponent<pInactiveReferences>();
		// Captured before any movement, so the walk back ends at the spawn z.
		defaultPosition = gameObject.transform.position;
		coconutRefDefaultPos = coconutRef.transform.localPosition;
		
		isAnimationPlay = false;	// we need to set it false when event is succesfully completed
		isRotating = false;
		rotationIndex = 0;
		rotateToDefault = false;
		
		velocityFactor = 25f;

		monkeyAnimator = GetComponent<Animator>();
	}

	// Do animation
	private void Update ()
	{
		if(isMoveForward)
		{	
			// Only works if zSpeed is positive and targetZ is ahead of the start; otherwise the
			// throw starts at once or never.
			if(transform.position.z < targetZ)
			{
				// position of monkey
				transform.Translate(new Vector3(0f, 0f, zSpeed) * Time.deltaTime);
			}
			else
			{
				// first throw coconut and aminate monkey
				if( !isAnimationPlay)
				{
					monkeyAnimator.SetTrigger("Throw");
					// Set before the coroutine starts so later frames at targetZ do not throw
					// again.
					isAnimationPlay = true;
					StartCoroutine(waitBeforeThrowAndRotation());
				}
			}
		}
		else
		{
			// go back to default position
		    if(transform.position.z > defaultPosition.z)
			{
				// position of monkey
				transform.Translate(new Vector3(0f, 0f, -zSpeed) * Time.deltaTime);
			}
		}

		// rotate monkey
		if(isRotating)
		{
			// Slerp by a per-frame fraction never quite reaches the target, so the rounded check
			// below decides arrival. The modulo wraps the index: with 4 angles, throw 5 reuses 18
			// degrees.
			transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(new Vector3(0,rotationValue[rotationIndex%rotationValue.Length],0)), yRotationSpeed * Time.deltaTime);

			// Rounding to whole degrees is what lets this match; a yRotationSpeed too low to get
			// within half a degree in time stalls the sequence here.
			if(Mathf.Round(transform.eulerAngles.y) == rotationValue[rotationIndex%rotationValue.Length])
			{
				// animate monkey
				monkeyAnimator.SetTrigger("Throw");
				isRotating = false;
				// Advanced before the coroutine runs, so the count compared with powerValue
				// includes the throw now starting; the + 1 there counts the first throw, which Update
				// starts without advancing it.
				rotationIndex++;
			    // delay before throwing the coconut
		 	    StartCoroutine(waitBeforeThrowAndRotation());
			}
		}

		// do default rotation
		if(rotateToDefault)
		{
			transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(new Vector3(0,0,0)), yRotationSpeed * Time.deltaTime);

			// rotateToDefault is never cleared, so this keeps forcing the turn to 0 on every frame
			// after the throws.
			if(Mathf.Round(transform.eulerAngles.y) == 0)
			{
				isMoveForward = false;
			}
		}

		// move coconut up
		if(isCoconutMoveUpfromBasket)
		{
			// The held coconut is dropped 7 units below its rest height in ResetCoconut and rises
			// at 2 units per second, taking about 3.5 seconds.
			if(coconutRef.transform.localPosition.y < coconutRefDefaultPos.y)
			{
				coconutRef.transform.Translate(new Vector3(0f, 2f, 0f) * Time.deltaTime);
			}
			else
			{
				isCoconutMoveUpfromBasket = false;
			}
		}
	}

	// throw the coconut directly towards target
    private void ThrowCoconut()
    {
		// reset coconut
        coconutRef.SetActive(false);

        Vector3 spawnPos = Vector3.zero;							// coconut spawn position
        Vector3 targetPos = Vector3.zero;							// coconut target position
        GameObject coconutObj = null;								// coconut object
        Vector3 direction = Vector3.zero;							// direction
        
		// coconut hold position
        spawnPos = spawnSource.transform.position;		
		// coconut target position
       	targetPos = targetSource.transform.position;
         
		// create coconut
        coconutObj = (GameObject)Instantiate(refs.cannonMissile, spawnPos, Quaternion.Euler(0,0,0));
       
        // apply direction
        direction = (targetPos - spawnPos).normalized * velocityFactor;
		// Speed is always velocityFactor (25) whatever the distance; only the direction comes from
		// the two points.
		coconutObj.GetComponent<Rigidbody>().velocity = direction;
    }

	// wait before rotating monkey after throwing coconut
	IEnumerator waitBeforeThrowAndRotation()
	{
			// wait before throwning the coconut
			yield return new WaitForSeconds(0.75f);
			// 0.75 seconds after the Throw trigger, so the release lines up with the animation.
			ThrowCoconut();
			
			// wait before rotating the monkey
			yield return new WaitForSeconds(0.5f);

			// reset coconut 
			ResetCoconut();

			// check for number of rotation
			if(powerValue != rotationIndex + 1)
			{
				// Rotation starts only after the 0.5 second pause, so the next throw cannot
				// overlap this one.
				isRotating = true;
			}
			else
			{
				rotateToDefault = true;
			}
	}

	// reset coconut to default place/height
	private void ResetCoconut()
	{
		isCoconutMoveUpfromBasket = true; 	// lift up the coconut
		
		coconutRef.SetActive(true);																// make coconut visible again
		// Puts it 7 units below rest so the lift in Update raises it back into view.
		coconutRef.transform.localPosition = new Vector3(coconutRefDefaultPos.x , coconutRefDefaultPos.y - 7,coconutRefDefaultPos.z);	// reset position
	}
}
