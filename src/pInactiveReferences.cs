/*
 * A component with no behaviour that holds the table's launcher and projectile objects for other
 * scripts to read: dummy balls, particle effects, umbrellas and lemons, the umbrella and cannon
 * aim points, the coin sources, the cannon meshes and the coin, fire effect and missile objects.
 * Scene setup fills the fields, and nothing here checks them for null.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The table's launchers, their aim points and the objects they fire.
/// </summary>
public class pInactiveReferences : MonoBehaviour
{
	public List<GameObject> leftDummyBalls;
	public List<GameObject> rightDummyBalls;
	public GameObject particlesEffectLeft;
	public GameObject particlesEffectRight;
	public GameObject[] umbrellas;
	public GameObject leftLemon;
	public GameObject rightLemon;
	public GameObject umbrellaLeftSource;
	public GameObject umbrellaRightSource;
	public GameObject umbrellaLeftMax;
	public GameObject umbrellaRightMax;
	public GameObject umbrellaMid;
	public GameObject coinsLeftSource;
	public GameObject coinsRightSource;
	public GameObject cannonLeftMax;
	public GameObject cannonRightMax;
	public GameObject cannonMid;
	public GameObject cannonLeftMesh;
	public GameObject cannonRightMesh;
	public GameObject coinSmall;
	public GameObject cannonCoinFireEffect;
	public GameObject cannonMissile;
}
