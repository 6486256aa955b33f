using UnityEngine;

/// <summary>
/// The grand wheel screen's dialogs.
/// </summary>
public class pWheelReferences : MonoBehaviour
{
	public GameObject diamondDialog;
}
