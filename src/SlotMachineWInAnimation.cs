/*
 * Runs the slot machine win effect as a chain of NGUI tweens on winSprite. Enabling the object
 * starts a scale-in. PlayWinRotation spins the sprite, and two coroutines then switch it to a fade
 * and then to a move. ShowWinLabel and ShowBoxes reveal the other parts, and resetStates hides
 * them and puts the sprite back for the next win.
 */
using UnityEngine;
using System.Collections;

public class SlotMachineWInAnimation : MonoBehaviour
{
	public GameObject winSprite;
	public GameObject boxes;
	public GameObject label;
	public GameObject winShine;
	public UISprite winBoxLeft;
	public UISprite winBoxRight;

	void OnEnable()
	{
		winSprite.SetActive(true);
		winSprite.GetComponent<TweenScale>().ResetToBeginning();
		winSprite.GetComponent<TweenScale>().Play(true);
	}

	public void ShowWinLabel()
	{
		NGUITools.SetActive(label,true);
		NGUITools.SetActive(winShine,true);

		// The star animation in cSlot starts 0.3 seconds after the label and shine appear.
		Invoke("PlayDelayedStarAnim", 0.3f);
	}

	void PlayDelayedStarAnim()
	{
		cSlot.PlayStarAnim();
	}

	public void PlayWinRotation()
	{
		winSprite.GetComponent<TweenRotation>().ResetToBeginning();
		winSprite.GetComponent<TweenRotation>().Play(true);
		
		// It is started by name, so StopCoroutine("UpdateAlpha") can halt it.
		StartCoroutine("UpdateAlpha");
	}

	public void ShowBoxes()
	{
		NGUITools.SetActive(boxes,true);
		winBoxLeft.GetComponent<TweenAlpha>().ResetToBeginning();
		winBoxLeft.GetComponent<TweenAlpha>().Play(true);
		winBoxRight.GetComponent<TweenAlpha>().ResetToBeginning();
		winBoxRight.GetComponent<TweenAlpha>().Play(true);
	}

	/// <summary>
	/// After 0.4 s this stops the rotation, squares the sprite up and starts the fade; the move
	/// follows 0.2 s later, 0.6 s after PlayWinRotation.
	/// </summary>
	IEnumerator UpdateAlpha()
	{
		yield return new WaitForSeconds(0.4f);

		winSprite.GetComponent<TweenRotation>().Play(false);
		winSprite.GetComponent<TweenRotation>().enabled = false;
		winSprite.transform.localRotation = Quaternion.identity;

		winSprite.GetComponent<TweenAlpha>().Play(true);

		StartCoroutine("UpdatePosition");
	}

	IEnumerator UpdatePosition()
	{
		yield return new WaitForSeconds(0.2f);

		winSprite.GetComponent<TweenAlpha>().Play(false);
		winSprite.GetComponent<TweenAlpha>().enabled = false;
		// The fade is cut off part way, so alpha is forced back to fully opaque before the move
		// starts.
		winSprite.GetComponent<UISprite>().alpha = 1;

		winSprite.GetComponent<TweenPosition>().Play(true);
	}

	public void resetStates()
	{
		NGUITools.SetActive(label, false);
		NGUITools.SetActive(boxes, false);
		NGUITools.SetActive(winShine, false);
		// The sprite goes back to local (0, 80, 0), but winSprite itself stays active.
		winSprite.transform.localPosition = new Vector3(0, 80, 0);
		winSprite.transform.localRotation = Quaternion.identity;
	}
}
