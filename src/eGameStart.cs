using UnityEngine;

/// <summary>
/// On the object the game starts with, kept for the whole run: counts the session and registers the
/// store's listeners, then advances the coin lab's research every frame on every screen.
/// </summary>
public class eGameStart : MonoBehaviour
{
	void Awake()
	{
		DontDestroyOnLoad(gameObject);
		cMasterPrefs.Instance.SessionNumber++;
		cShop.Initialize();
	}

	void Update()
	{
		cCoinLab.Tick();
	}
}
