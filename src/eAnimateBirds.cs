/*
 * Moves two bats across the screen in opposite directions by speedFactor local units per frame,
 * not per second. When a bat passes x ±500 it wraps to the far side and switches between heights
 * 196 and 320.
 */
using UnityEngine;

public class eAnimateBirds : MonoBehaviour
{
	public float speedFactor = 1.0f;

	const float Y1 = 196.0f;
	const float Y2 = 320.0f;
	const float Xvalue = 500.0f;

	public GameObject leftBat;
	public GameObject rightBat;

	float leftBatHeight;
	float rightBatHeight;

	// Use this for initialization
	void Start()
	{
		// Both bats start at x 0, so each bat's first pass covers only half of the 1000-unit
		// width.
		leftBat.transform.localPosition =  new Vector3(0.0f, Y1, 0.0f);
		rightBat.transform.localPosition =  new Vector3(0.0f, Y2, 0.0f);
		
		leftBatHeight = Y1;
		rightBatHeight = Y2;
	}
	
	// Update is called once per frame
	void Update()
	{
		leftBat.transform.localPosition = new Vector3(leftBat.transform.localPosition.x + speedFactor, leftBatHeight, 0.0f); // X , Y , Z
		rightBat.transform.localPosition = new Vector3(rightBat.transform.localPosition.x - speedFactor , rightBatHeight , 0.0f); // X , Y , Z
		
		// Only one branch runs per frame, so if both bats cross an edge on the same frame, the
		// right bat wraps one frame later. With speedFactor 1, the left bat passes 500 on its
		// 501st frame and jumps to (-500, 320).
		if( leftBat.transform.localPosition.x > Xvalue && leftBatHeight == Y1)
		{
			leftBatHeight = Y2;
			leftBat.transform.localPosition = new Vector3(-500.0f, Y2, 0.0f);
		}
		else if( leftBat.transform.localPosition.x > Xvalue && leftBatHeight == Y2)
		{
			leftBatHeight = Y1;
			leftBat.transform.localPosition = new Vector3(-500.0f, Y1, 0.0f);
		}
		else if( rightBat.transform.localPosition.x < -Xvalue && rightBatHeight == Y2)
		{
			rightBatHeight = Y1;
			rightBat.transform.localPosition = new Vector3(Xvalue, Y1, 0.0f);
		}
		else if( rightBat.transform.localPosition.x < -Xvalue && rightBatHeight == Y1)
		{
			rightBatHeight = Y2;
			rightBat.transform.localPosition = new Vector3(Xvalue, Y2, 0.0f);
		}
	}
}
