using UnityEngine;

/// <summary>
/// The quest card's bottom bar.
/// </summary>
public class pQuestCardBottomBarReferences : MonoBehaviour
{
}
