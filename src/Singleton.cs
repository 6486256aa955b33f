using UnityEngine;

/// <summary>
/// One instance of T for the whole game: made on first use and kept across scene loads.
/// </summary>
public class Singleton<T> : MonoBehaviour where T : MonoBehaviour
{
	private static T instance;

	public static T Instance
	{
		get
		{
			if (instance == null)
			{
				GameObject go = new GameObject(typeof(T).Name);
				instance = go.AddComponent(typeof(T)) as T;
				DontDestroyOnLoad(go);
			}
			return instance;
		}
	}
}
