/*
 * Runs a two-cannon volley in which umbrellas, and sometimes coins, are fired in turn from a left
 * and a right launcher. Nearly all state is static, so every instance and the static entry points
 * share one volley: launchPigmeUmbrella or ActivateEventPigmeUmbrella set the count and aim the
 * first shot, FixedUpdate fires when the shared timer allows, and Fire spawns an umbrella that a
 * delayed ShootLeft or ShootRight coroutine launches. Each Shoot coroutine also prepares
 * spawnPoint and velocity for the other side's next shot, so the sides must alternate. Coins share
 * the same timer and side flag.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PigmeUmbrella : MonoBehaviour
{
	public static int powerValue = 5;
	/// <summary>
	/// isActivated marks that activation has been triggered; islaunched marks a volley started by
	/// launchPigmeUmbrella, and FixedUpdate clears it once the umbrellas run out.
	/// </summary>
	public static bool isActivated = false;
	public static bool islaunched = false;

    private static pInactiveReferences refs;
    public static pAudioReferences audioRefs;

    /// <summary>
    /// Side of the next shot, shared by umbrellas and coins; each shot flips it, so coins start on
    /// whichever side the umbrellas left it.
    /// </summary>
    private static bool shootLeft = true;

    /// <summary>
    /// Seconds a cannon mesh stays displaced after a shot before FixedUpdate returns it to its
    /// original local position.
    /// </summary>
    private static float recoilDelay = 0.05f;
    private static float leftRecoilStamp = 0f, rightRecoilStamp = 0f;
    private static Vector3 leftOriginalPos = Vector3.zero,  rightOriginalPos = Vector3.zero;
    private static bool leftRecoiled = false, rightRecoiled = false;

    private static bool leftBaseLemonShot = false;
    private static bool rightBaseLemonShot = false;
    
    public static int umbrellaRemaining = 0;
    public static int coinsLeft = 0;
    /// <summary>
    /// Time of the last umbrella or coin shot; FixedUpdate fires again only once fireDelay has
    /// passed since it.
    /// </summary>
    private static float fireStamp = 0f;
    /// <summary>
    /// Starts at 0.65 s; the first left umbrella shot raises it to 1.2 s, and being static it keeps
    /// that value for later shots and for the wait in TweenFinished.
    /// </summary>
    private static float fireDelay = 0.65f;
    /// <summary>
    /// Base coin speed; FireCoins adds 1 to it.
    /// </summary>
    private static float coinFireVelocityFactor = 5f;

    /// <summary>
    /// Index into refs.umbrellas and the dummy ball lists; UpdateBallColor keeps each side's id
    /// within 0 to 2.
    /// </summary>
    public static int leftBallColorId = 0;
	public static int rightBallColorId = 0;
	/// <summary>
	/// Set when ActivatePigmeUmbrella pre-places a right umbrella; the next ShootLeft consumes it
	/// and aims the first right shot from spawnFirstTime.
	/// </summary>
	private static bool isRightUmbrellahActivated = false;

	private static Vector3 spawnFirstTime = Vector3.zero;
    /// <summary>
    /// Local positions the cannon meshes jump to when a coin is fired; FixedUpdate restores the
    /// original positions after recoilDelay.
    /// </summary>
    private static Vector3 leftRecoilPos = new Vector3(12.92909f, -5.866361f, -11.61481f);
    private static Vector3 rightRecoilPos = new Vector3(-10.68366f, -5.866361f, -11.61481f);
    private static Vector3 spawnPoint = Vector3.zero;
	/// <summary>
	/// Launch velocity of the next umbrella, one value for both sides: each Shoot coroutine
	/// computes it for the opposite side before that side fires.
	/// </summary>
	private static Vector3 velocity = Vector3.zero;
    private static float ballSpeed = 20f;
    private static GameObject umbrellaLeft = null;
    private static GameObject umbrellaRight = null;
    private static Vector3 targetPoint = Vector3.zero;
    
    /// <summary>
    /// Resets the launch flags and caches the scene references and the cannon meshes' resting
    /// positions, which the recoil reset in FixedUpdate returns to.
    /// </summary>
    void Awake()
    {
        islaunched = false;
		isActivated = false;
        audioRefs = GameObject.Find ("AudioReferences").GetComponent<pAudioReferences>();
        refs = GameObject.Find ("InactiveReferences").GetComponent<pInactiveReferences>();
		leftOriginalPos = refs.cannonLeftMesh.transform.localPosition;
		rightOriginalPos = refs.cannonRightMesh.transform.localPosition;
        leftDummyBalls = refs.leftDummyBalls;
        rightDummyBalls = refs.rightDummyBalls;
    }

	/// <summary>
	/// Static counterpart of Awake for callers without an instance; it performs the same resets and
	/// lookups.
	/// </summary>
	public static void Initilize()
	{
		islaunched = false;
		isActivated = false;
		
		audioRefs = GameObject.Find ("AudioReferences").GetComponent<pAudioReferences>();
		refs = GameObject.Find ("InactiveReferences").GetComponent<pInactiveReferences>();
		leftOriginalPos = refs.cannonLeftMesh.transform.localPosition;
		rightOriginalPos = refs.cannonRightMesh.transform.localPosition;
		leftDummyBalls = refs.leftDummyBalls;
		rightDummyBalls = refs.rightDummyBalls;
	}

    /// <summary>
    /// Each physics step: undoes any expired recoil, fires the next umbrella or coin when the timer
    /// allows, and settles the ambush flag.
    /// </summary>
    void FixedUpdate()
    {
        // recoil
        if (leftRecoiled && Time.time - leftRecoilStamp > recoilDelay)
        {
            leftRecoiled = false;
            refs.cannonLeftMesh.transform.localPosition = leftOriginalPos;
        }
        if (rightRecoiled && Time.time - rightRecoilStamp > recoilDelay)
        {
            rightRecoiled = false;
            refs.cannonRightMesh.transform.localPosition = rightOriginalPos;
        }

        // fire
        if (umbrellaRemaining > 0 && Time.time - fireStamp > fireDelay)
            Fire();

		
		// Whenever Fire ran in this step it has just refreshed fireStamp, so this test fails;
		// coins therefore fire only once umbrellaRemaining is 0 and quest card 41 is revealed.
		if(coinsLeft > 0 && Time.time - fireStamp > fireDelay && cQuestData.IsQuestCardRevealed(41))
		{
			FireCoins();
		}
		else if(!cQuestData.IsQuestCardRevealed(41) && umbrellaRemaining == 0)
		{
			// Without the quest card there are no coins, so the ambush ends as soon as the
			// umbrellas run out.
			cTable.pigmyAmbush = false;
        }
		else if(cQuestData.IsQuestCardRevealed(41) && coinsLeft == 0 && umbrellaRemaining == 0 && cTable.pigmyAmbush == true)
		{
			cTable.pigmyAmbush = false;
		}
		
		// Runs on every step while the count is zero, so the lemons are re-shown and their scale
		// tween restarted each time.
		if(umbrellaRemaining == 0)
        {
            islaunched = false;
            ResetDiceState();
        }
    }

	
    /// <summary>
    /// Scheduled by Fire 2 s after the last umbrella. It re-arms the dummies only on the jungle
    /// table when jungle karma, capped at 100, reaches minKarma and is of Ground type; queued
    /// dialogs open in every case.
    /// </summary>
    public void PigmyKarmaEnded()
    {
        float karmaFill = Mathf.Min(100, cTableCurrentKarmas.GetKarmaFillForTable(gConstants.TableIdJungle));      
		        
		if(cTable.IsJungleTable() && karmaFill >= gEconomy.generalSettings.minKarma && cTableCurrentKarmas.GetKarmaTypeForTable(gConstants.TableIdJungle) == (int)KarmaType.Ground)
        {
			ActivePigme();
        }
		
		// Delegated to after pigmy karma run is complete
		cTable.OpenQuedDlgs();
    }
	
    /// <summary>
    /// Spends one umbrella and spawns it on the current side; the launch happens 1 s later in
    /// ShootLeft or ShootRight, which apply the velocity prepared beforehand.
    /// </summary>
    public void Fire()
    {
       
		fireStamp = Time.time;
        umbrellaRemaining--;

        if(umbrellaRemaining == 0)
        {
            // Only the shot that empties the count schedules the karma check.
            Invoke("PigmyKarmaEnded",2f);
        }
		
        float delay;
        // set direction, recoil
        if (!shootLeft)
		{
            // Right side: spawnPoint was left at the right source by the previous ShootLeft or by
            // launchPigmeUmbrella, so it is not reassigned here.
            NGUITools.SetActive(rightDummyBalls[rightBallColorId], false);
            // right cannon fire particle
            NGUITools.SetActive(refs.particlesEffectRight, true);
            // instantiate ball
            umbrellaRight = (GameObject) Instantiate (refs.umbrellas[rightBallColorId],spawnPoint, Quaternion.Euler(-10,0,0));
            umbrellaRight.transform.parent = refs.rightLemon.transform.parent;

			iTween.ScaleTo(refs.rightLemon, iTween.Hash("scale", new Vector3(0.3f,  0.3f, 0.3f), "time", 1.0f, "easeType",  iTween.EaseType.easeInOutElastic));
			iTween.ScaleTo(umbrellaRight, iTween.Hash("scale", new Vector3(0.6f,  0.6f, 0.6f), "time", 1.2f, "easeType",  iTween.EaseType.easeInOutElastic));

            delay = 1.0f;

            StartCoroutine(ShootRight(delay));
        }
		else 
		{
            NGUITools.SetActive(leftDummyBalls[leftBallColorId], false);
       		// The hidden left dummy is also passed on, which may schedule TweenFinished and
       		// restart the activation after fireDelay.
       		selectColorAndActivateMovingBall(leftDummyBalls[leftBallColorId]);

            NGUITools.SetActive(refs.particlesEffectLeft, true);
            
            spawnPoint = refs.umbrellaLeftSource.transform.position;
			umbrellaLeft = (GameObject) Instantiate( refs.umbrellas[leftBallColorId], spawnPoint, Quaternion.Euler(-10,0,0));
			umbrellaLeft.transform.parent = refs.leftLemon.transform.parent;
			
		    // The base lemon shrinks almost to nothing while the new umbrella grows in its place;
		    // the right lemon only shrinks to 0.3.
		    iTween.ScaleTo(refs.leftLemon, iTween.Hash("scale", new Vector3(0.01f,  0.01f, 0.01f), "time", 1.0f, "easeType",  iTween.EaseType.easeInOutElastic));
			iTween.ScaleTo(umbrellaLeft, iTween.Hash("scale", new Vector3(0.6f,  0.6f, 0.6f), "time", 1.2f, "easeType",  iTween.EaseType.easeInOutElastic));

            delay = 1.0f;
            fireDelay = 1.2f;
            StartCoroutine(ShootLeft(delay));
		}
    }

    /// <summary>
    /// After the delay, hides the base lemon and launches umbrellaLeft with gravity and the
    /// prepared velocity, then aims the right side's next shot.
    /// </summary>
    public System.Collections.IEnumerator ShootLeft(float delay)
    {
        yield return new WaitForSeconds(delay);
        NGUITools.SetActive(refs.leftLemon, false);
        // If the umbrella is gone, for example destroyed by DeActivatePigme, the coroutine ends
        // before any aiming, sound or vibration.
        if (umbrellaLeft != null) umbrellaLeft.GetComponent<Rigidbody>().useGravity = true;
        else yield break; // bail (mostly for singular scenario)
        umbrellaLeft.GetComponent<Rigidbody>().velocity = velocity;
        leftRecoilStamp = Time.time;
        leftRecoiled = true;
		DestroyBall(umbrellaLeft);

        //Fire param adjustments
		if (umbrellaRemaining > 0)
        {            
            // Normal case: the next right shot starts at the right source and aims at the right
            // limit, with x jittered up to 0.5 either side of the middle marker.
            if (!isRightUmbrellahActivated)
            {
                spawnPoint = refs.umbrellaRightSource.transform.position;
                
                shootLeft = false;
                targetPoint = refs.umbrellaRightMax.transform.position;
                // Example: with the middle marker at x = 2, the target x falls between 1.5 and
                // 2.5.
                targetPoint.x = refs.umbrellaMid.transform.position.x - Random.Range(-0.5f, 0.5f);
                velocity = (targetPoint - spawnPoint).normalized * ballSpeed;
            }
            else
            {
               shootLeft = false;
               isRightUmbrellahActivated = false;
               // The first right shot after activation launches from spawnFirstTime, where
               // ActivatePigmeUmbrella placed the umbrella, at the right side's target.
               spawnPoint = spawnFirstTime;
               targetPoint = refs.umbrellaRightMax.transform.position;
               targetPoint.x = refs.umbrellaMid.transform.position.x - Random.Range(-0.5f, 0.5f);
               velocity = (targetPoint - spawnFirstTime).normalized * ballSpeed;
               // The umbrella placed there is removed 3 seconds on, as Fire spawns the one it shoots.
               Destroy(umbrellaRight, 3);
               rightRecoilStamp = Time.time;
               rightRecoiled = true;
            }
        }
        
        //Show base lemon on last shot
		if (umbrellaRemaining <= 1)
        {
            // Fire has already decremented the count, so at most one umbrella is left and the
            // alternation gives it to the right side; the left base lemon grows back from zero and
            // starts spinning.
            NGUITools.SetActive(refs.leftLemon, true);
            leftBaseLemonShot = false;
            refs.leftLemon.transform.localScale = Vector3.zero;
            refs.leftLemon.GetComponent<eRotateArroundYAxis>().enabled = true;

			iTween.ScaleTo(refs.leftLemon, iTween.Hash("scale", new Vector3(0.8f,  0.8f, 0.8f), "time", 0.5f, "easeType",  iTween.EaseType.linear));

            NGUITools.SetActive(refs.particlesEffectLeft, false);
        }
        
        // play sfx and vibrate
        cAudio.PlaySound(cAudio.Sound.cannonShot);
        cOptions.Vibrate();
    }

    /// <summary>
    /// Mirror of ShootLeft for the right umbrella; when more remain it aims the next left shot,
    /// with target x random between the left limit and the middle marker.
    /// </summary>
    public System.Collections.IEnumerator ShootRight(float delay)
    {
        yield return new WaitForSeconds(delay);
        NGUITools.SetActive(refs.rightLemon, false);
        if (umbrellaRight != null) umbrellaRight.GetComponent<Rigidbody>().useGravity = true;
        else yield break; // bail (mostly for singular scenario)
        umbrellaRight.GetComponent<Rigidbody>().velocity = velocity;
        DestroyBall(umbrellaRight);
        rightRecoilStamp = Time.time;
        rightRecoiled = true;

		if (umbrellaRemaining > 0)
        {
            // spawnPoint is set to the left source only to derive the velocity, then moved back to
            // the right source; Fire's left branch sets it again anyway.
            spawnPoint = refs.umbrellaLeftSource.transform.position;
            shootLeft = true;
            targetPoint = refs.umbrellaLeftMax.transform.position;
            targetPoint.x = Random.Range(targetPoint.x, refs.umbrellaMid.transform.position.x);
            velocity = (targetPoint - spawnPoint).normalized * ballSpeed;
           
            spawnPoint = refs.umbrellaRightSource.transform.position;
            Destroy(umbrellaLeft, 3);
        }

		//Show base lemon on last shot
		if (umbrellaRemaining <= 1)
        {
			// Unlike the left lemon, the restored right lemon also has its capsule collider
			// switched off.
			refs.rightLemon.GetComponent<CapsuleCollider>().enabled = false;
            NGUITools.SetActive(refs.rightLemon, true);
            rightBaseLemonShot = false;
            refs.rightLemon.transform.localScale = Vector3.zero;
            refs.rightLemon.GetComponent<eRotateArroundYAxis>().enabled = true;
			iTween.ScaleTo(refs.rightLemon, iTween.Hash("scale", new Vector3(0.8f,  0.8f, 0.8f), "time", 0.5f, "easeType",  iTween.EaseType.linear));

            NGUITools.SetActive(refs.particlesEffectRight, false);
        }
        
        // play sfx and vibrate
        cAudio.PlaySound(cAudio.Sound.cannonShot);
        cOptions.Vibrate();
    }
	
	/// <summary>
	/// Fires one small coin from the current side and flips the side; the coin that empties the
	/// count ends the ambush and opens queued dialogs at once.
	/// </summary>
	public static void FireCoins()
    {
        fireStamp = Time.time;

		coinsLeft--;
		if(coinsLeft == 0)
		{
            cTable.pigmyAmbush = false;
            cTable.OpenQuedDlgs();
        }
        Vector3 spawnPos = Vector3.zero;
        Vector3 targetPos = Vector3.zero;
        GameObject coinObj;
        Vector3 direction = Vector3.zero;

        
        if (shootLeft)
        {
            spawnPos = refs.coinsLeftSource.transform.position;
            shootLeft = false;
            targetPos = refs.cannonLeftMax.transform.position;
            // Target x is random between the cannon middle marker and this side's limit.
            targetPos.x =  Random.Range(refs.cannonMid.transform.position.x, targetPos.x);
           
            // create coin
            coinObj = (GameObject)Instantiate(refs.coinSmall, spawnPos, Quaternion.Euler(0, 0, 0));
            // Coins fly toward the target at coinFireVelocityFactor + 1, which is 6 units per
            // second.
            direction = (targetPos - spawnPos).normalized * (coinFireVelocityFactor + 1);

            // recoil 
            refs.cannonLeftMesh.transform.localPosition = leftRecoilPos;
            // The mesh was just moved to its recoil position; these stamps let FixedUpdate move it
            // back after recoilDelay.
            leftRecoilStamp = Time.time;
            leftRecoiled = true;
            Instantiate(refs.cannonCoinFireEffect, spawnPos, Quaternion.Euler(0, 0, 0));
        }
        else
        {
            spawnPos = refs.coinsRightSource.transform.position;
            shootLeft = true;
            targetPos = refs.cannonRightMax.transform.position;
            targetPos.x =  Random.Range(refs.cannonMid.transform.position.x, targetPos.x);
            
            Vector3 offset = Vector3.zero;
            offset.z = 0.5f;


            // The right coin spawns 0.5 units further along z, while its direction is still taken
            // from the unshifted source position.
            coinObj = (GameObject) Instantiate(refs.coinSmall,spawnPos + offset,Quaternion.Euler(0, 0, 0));
            direction = (targetPos - spawnPos).normalized * (coinFireVelocityFactor + 1);

            // recoil 
            refs.cannonRightMesh.transform.localPosition = rightRecoilPos;
            rightRecoilStamp = Time.time;
            rightRecoiled = true;
            Instantiate(refs.cannonCoinFireEffect, spawnPos, Quaternion.Euler(70, 0, 0));
        }
        
        // apply direction
        coinObj.GetComponent<Rigidbody>().velocity = direction;
        
        // make sound for coins
        cAudio.PlaySound(cAudio.Sound.CannonCoinShoot);

        // also vibrate
        cOptions.Vibrate();
    }

    /// <summary>
    /// Dummy balls shown on each cannon before firing, indexed by ball colour id and filled from
    /// refs in Awake or Initilize.
    /// </summary>
    public static List<GameObject> leftDummyBalls;
    public static List<GameObject> rightDummyBalls;

    /// <summary>
    /// Restores both base lemons to 0.8 scale over 0.5 s and turns off both fire particles.
    /// </summary>
    public static void ResetDiceState()
    {
        NGUITools.SetActive(refs.rightLemon, true);
        iTween.ScaleTo(refs.rightLemon, iTween.Hash("scale", new Vector3(0.8f,  0.8f, 0.8f), "time", 0.5f, "easeType",  iTween.EaseType.linear));
        NGUITools.SetActive(refs.particlesEffectRight, false);
        NGUITools.SetActive(refs.leftLemon, true);
        iTween.ScaleTo(refs.leftLemon, iTween.Hash("scale", new Vector3(0.8f,  0.8f, 0.8f), "time", 0.5f, "easeType",  iTween.EaseType.linear));
        NGUITools.SetActive(refs.particlesEffectLeft, false);
    }
    
    /// <summary>
    /// Starts a volley: takes the umbrella count from cData, sets the coin count equal to it when
    /// quest card 41 is revealed, and aims the first left shot.
    /// </summary>
    public static void launchPigmeUmbrella()
    {
        isActivated = false;        

	    islaunched = true;
		umbrellaRemaining = cData.GetUmbrellaForPigme();
		if(cQuestData.IsQuestCardRevealed(41))
		{
		    coinsLeft = umbrellaRemaining;
		}
		isActivated = true;
        
		if(refs == null)
	    {
		    refs = GameObject.Find ("InactiveReferences").GetComponent<pInactiveReferences>();
	    }
	    spawnPoint = refs.umbrellaLeftSource.transform.position;
	    
	    shootLeft = true;
	    targetPoint = refs.umbrellaLeftMax.transform.position;
	    targetPoint.x = Random.Range(targetPoint.x, refs.umbrellaMid.transform.position.x);
	    // This instance is a placeholder destroyed 3 s later; Fire's left branch spawns the
	    // umbrella that is actually launched and takes over the reference.
	    umbrellaLeft = (GameObject) Instantiate(refs.umbrellas[leftBallColorId],spawnPoint, Quaternion.Euler(-10,0,0));
	    
	    velocity = (targetPoint - spawnPoint).normalized * ballSpeed;
	    
	    // Left at the right source so the first right-side Fire spawns there.
	    spawnPoint = refs.umbrellaRightSource.transform.position;
	    
	    Destroy(umbrellaLeft, 3);
    }
    
    /// <summary>
    /// Acts only while a volley is launched and at least one umbrella reference is empty: it aims
    /// the left side at once, then after 2.5 s places a left umbrella and a right one, the right at
    /// spawnFirstTime for ShootLeft to use.
    /// </summary>
    public static IEnumerator ActivatePigmeUmbrella()
    {
        if (cMasterPrefs.Instance.AfxSoundOn && refs == null)
        {
            audioRefs = GameObject.Find("AudioReferences").GetComponent<pAudioReferences>();
        }
		if(umbrellaRight == null || umbrellaLeft == null)
		{	
		    if(islaunched)
		    {
			    isActivated = true;                
			    if(refs == null)
			    {
				    refs = GameObject.Find ("InactiveReferences").GetComponent<pInactiveReferences>();
			    }
			    spawnPoint = refs.umbrellaLeftSource.transform.position;
			    
			    shootLeft = true;
			    targetPoint = refs.umbrellaLeftMax.transform.position;
			    targetPoint.x = Random.Range(targetPoint.x, refs.umbrellaMid.transform.position.x);

			    // The flags are not checked again after this wait.
			    yield return new WaitForSeconds(2.5f);
				umbrellaLeft = (GameObject) Instantiate(refs.umbrellas[leftBallColorId],spawnPoint, Quaternion.Euler(-10,0,0));
			    
			    velocity = (targetPoint - spawnPoint).normalized * ballSpeed;
				
				isRightUmbrellahActivated = true;
				spawnFirstTime = refs.umbrellaRightSource.transform.position;
				umbrellaRight = (GameObject) Instantiate(refs.umbrellas[rightBallColorId],spawnFirstTime, Quaternion.Euler(-10,0,0));
			}
		}
    }

	/// <summary>
	/// While launched, TweenFinished is scheduled only if at least 2 umbrellas remain; before
	/// launch it always is. It runs on the refs component, since a static method has no instance of
	/// its own to host a coroutine.
	/// </summary>
	private static void selectColorAndActivateMovingBall(GameObject ball)
	{
		if(islaunched)
		{
			if(umbrellaRemaining >= 2)
			{
                refs.StartCoroutine(TweenFinished(ball));
			}
		}
		else
		{
            refs.StartCoroutine(TweenFinished(ball));
		}
	}

	/// <summary>
	/// Re-arms both cannons' dummy balls when either umbrella reference is empty.
	/// </summary>
	public static void ActivePigme()
	{
		if(umbrellaRight == null || umbrellaLeft == null)
		{
		    selectColorAndActivateMovingBall(leftDummyBalls[leftBallColorId]);
            selectColorAndActivateMovingBall(rightDummyBalls[rightBallColorId]);
        }
	}
	
	/// <summary>
	/// Steps a side's colour id through 0, 1, 2 and back; for example 2 becomes 3, which wraps to
	/// 0.
	/// </summary>
	private static void UpdateBallColor(bool isRight)
	{
		if(isRight)
		{ 
			rightBallColorId ++;
			
			if(rightBallColorId > 2)
			{
				rightBallColorId = 0;
			}
		}
		else
		{
		    leftBallColorId ++;
			
			if(leftBallColorId > 2)
			{
				leftBallColorId = 0;
			}
		}
	}
	
	/// <summary>
	/// Starts an event volley: the umbrella count comes from the Ground karma upgrade for this
	/// level, keyed as the enum's integer value, an underscore and the level, and both colours
	/// advance.
	/// </summary>
	public static void ActivateEventPigmeUmbrella(int level)
	{	

        // The coroutine runs up to its first wait immediately, so its checks see the state before
        // umbrellaRemaining and isActivated are set below.
        refs.StartCoroutine(ActivatePigmeUmbrella());
		string upgradeStr = (int)KarmaType.Ground + "_" + level;
		
		umbrellaRemaining = (int) gEconomy.upgradesKarma[upgradeStr].value1;

		isActivated = true;
		
		UpdateBallColor(true);
		UpdateBallColor(false);
	}
	
    /// <summary>
    /// Waits fireDelay, hides the dummy ball, and, if nothing is activated or launched, starts
    /// activation and advances both colours; setting isActivated keeps a second pending call from
    /// repeating this.
    /// </summary>
    public static IEnumerator TweenFinished( GameObject ball)
    {
        yield return new WaitForSeconds(fireDelay);
        NGUITools.SetActive(ball, false);
			
	    if(isActivated == false && islaunched == false)
		{
            refs.StartCoroutine(ActivatePigmeUmbrella());

			isActivated = true;
			UpdateBallColor(true); // Right
			UpdateBallColor(false); // Left
		}
    }
	
	/// <summary>
	/// Cancels the volley: clears both flags and the ambush and destroys any umbrellas still
	/// referenced, after which the Shoot coroutines stop at their null check.
	/// </summary>
	public static void DeActivatePigme()
	{
		islaunched = false;
		isActivated = false;
		cTable.pigmyAmbush = false;
		
		if(umbrellaLeft != null)
		{
			Destroy(umbrellaLeft.gameObject);	
		}
		
		if(umbrellaRight != null)
		{
			Destroy(umbrellaRight.gameObject);
		}
	}

    /// <summary>
    /// Removes a launched umbrella 3 s after it leaves the cannon.
    /// </summary>
    void DestroyBall(GameObject ball)
    {
        StartCoroutine(WaitAndDestroyBall(ball));
    }

    IEnumerator WaitAndDestroyBall(GameObject ball)
    {
        yield return new WaitForSeconds(3.0f);
        // The check skips a ball already destroyed in the meantime.
        if (ball) Destroy(ball);
    }
}
