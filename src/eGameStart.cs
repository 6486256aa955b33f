using UnityEngine;

/// <summary>
/// On the object the game starts with: counts the session and registers the store's listeners,
/// once for the run.
/// </summary>
public class eGameStart : MonoBehaviour
{
	void Awake()
	{
		DontDestroyOnLoad(gameObject);
		cMasterPrefs.Instance.SessionNumber++;
		cShop.Initialize();
	}
}
