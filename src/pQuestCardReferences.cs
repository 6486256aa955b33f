using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The twelve cells of a quest card, in order.
/// </summary>
public class pQuestCardReferences : MonoBehaviour
{
	public List<GameObject> cellsList;
}
