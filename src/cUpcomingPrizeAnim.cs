/*
 * Plays a shuffle on the attached UISprite: it shows a series of random prize sprites with a
 * sound, then settles on a given sprite. At the end it enables an end tween and sends a named
 * message to a receiver object. Invoke chains the steps, and currentRun counts them. StopAnim
 * cancels both pending invokes.
 */
using UnityEngine;

public class cUpcomingPrizeAnim : MonoBehaviour {

	/// <summary>
	/// The number of random sprite changes before the final sprite is shown.
	/// </summary>
	private int totalRuns = 10;
	public float initialDelay = 0.1f;
	public float DelayDecFactor= 0.1f;

	private UISprite spriteObj;
	private int currentRun;

	public TweenScale endAnim;

	private string PrizeChangeAnimCB;

	private GameObject cbRecvr;

	private string nextPrizeSprite;

	// Use this for initialization
	void Start () {
		spriteObj = GetComponent<UISprite>();
	}

	public void PlayAnim(string nextPrizeSprite_,GameObject cbRecvr_, string cb)
	{
		cbRecvr = cbRecvr_;
		PrizeChangeAnimCB = cb;
		currentRun = 0;
		// nextPrizeSprite is assigned after the Invoke call but before it fires, because Invoke
		// only schedules the call.
		Invoke("ChangeToRandom", initialDelay);
		this.nextPrizeSprite = nextPrizeSprite_;
	}

	void ChangeToRandom()
	{
		if(currentRun < totalRuns)
		{
			// The int overload of Random.Range excludes the max, so prize ids are 1–10 and prize
			// colors 0–2.
			int randPrizeId = Random.Range(1, 11);
			int randPrizeColor = Random.Range(0, 3);
			string sprite = cQuestCard.GetPrizeSpriteName(cMasterPrefs.Instance.TableId, randPrizeId, randPrizeColor);
			spriteObj.spriteName = sprite;
			spriteObj.MakePixelPerfect();

			// Play Anim
			cAudio.PlaySound(cAudio.Sound.upcomingPrizeStart);
			// The delay grows with each run. With the defaults 0.1 and 0.1, runs 0 to 9 wait 0.1,
			// 0.2, and so on up to 1.0 seconds.
			Invoke("ChangeToRandom", initialDelay + DelayDecFactor * currentRun);
			currentRun ++;
		}
		else
		{
			// With the defaults, currentRun is 10 here, so the final step waits 0.1 + 0.1 × 8 =
			// 0.9 seconds.
			Invoke("AnimComplete", initialDelay + DelayDecFactor * (currentRun-2));
		}
	}

	public void StopAnim()
	{
		currentRun = 0;
		CancelInvoke("ChangeToRandom");
		CancelInvoke("AnimComplete");
	}

	void AnimComplete()
	{
		cAudio.PlaySound(cAudio.Sound.upcomingPrizeEnd);
		spriteObj.spriteName = nextPrizeSprite;
		endAnim.enabled = true;
		currentRun = 0;
		// Uses SendMessage, so the receiver must have a method with this exact name.
		cbRecvr.SendMessage(PrizeChangeAnimCB);
	}

}
