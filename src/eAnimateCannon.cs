/*
 * Plays a cannon shot as tweens linked by callWhenFinished: shrink to 0.9 in 0.4 s, grow back in
 * 0.2 s, fire the ball along its TweenPosition, then show the bubbles. ResetBottles hides the
 * bubbles and returns the ball to where it was when fired.
 */
using UnityEngine;

public class eAnimateCannon : MonoBehaviour
{
	
	public GameObject cannonBall;
	/// <summary>
	/// PlayShoot saves this value, so it stays Vector3.zero until the first shot.
	/// </summary>
	Vector3 cannonBallInitialPosition;
	public TweenScale tween;
	
	public void StartCannonAnimation()
	{
		PlayScaleDown();
	}
	
	public void PlayScaleDown()
	{
		tween.from = new Vector3(1,1,1);
		tween.to = new Vector3(0.9f,0.9f,0.9f);
		tween.eventReceiver = this.gameObject;
		tween.callWhenFinished = "PlayScaleUp";
		tween.duration = 0.4f;
		tween.ResetToBeginning();
		tween.Play(true);
	}
	
	public void PlayScaleUp()
	{
		tween.to = new Vector3(1,1,1);
		tween.from = new Vector3(0.9f,0.9f,0.9f);
		tween.eventReceiver = this.gameObject;
		tween.callWhenFinished = "PlayShoot";
		tween.duration = 0.2f;
		tween.ResetToBeginning();
		tween.Play(true);
	}
	
	public	GameObject bubbles;
	
	public void PlayShoot()
	{
		cannonBallInitialPosition = cannonBall.transform.localPosition;
		cannonBall.GetComponent<TweenPosition>().ResetToBeginning();
		cannonBall.GetComponent<TweenPosition>().Play(true);
		cannonBall.GetComponent<TweenPosition>().eventReceiver = this.gameObject;
		// PlayBubbles runs when the ball's position tween finishes.
		cannonBall.GetComponent<TweenPosition>().callWhenFinished = "PlayBubbles";
	}
	
	public void PlayBubbles()
	{
		bubbles.SetActive(true);
	}
	
	public void ResetBottles()
	{
		bubbles.SetActive(false);
		cannonBall.transform.localPosition = cannonBallInitialPosition;
	}
}
