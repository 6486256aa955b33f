// Stand-in for the Unity engine: logging, paths, resources, scenes, layers, input and the plain
// components (renderer, rigidbody, colliders, animation, camera, audio) the scripts touch.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Debug
	{
		public static void Log(object message) { Console.Error.WriteLine(message); }
		public static void LogWarning(object message) { Console.Error.WriteLine("Warning: " + message); }
		public static void LogError(object message) { Console.Error.WriteLine("Error: " + message); }
		public static void LogException(Exception exception) { Console.Error.WriteLine("Exception: " + exception); }
	}

	public class UnityException : Exception
	{
		public UnityException(string message) : base(message) { }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class HideInInspector : Attribute { }

	public static class Application
	{
		/// <summary>The folder of the save file: GAME_DATA_PATH, else a folder in the home directory.</summary>
		public static string persistentDataPath
		{
			get
			{
				string path = Environment.GetEnvironmentVariable("GAME_DATA_PATH");
				if (string.IsNullOrEmpty(path))
					path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".coinpusher");
				Directory.CreateDirectory(path);
				return path;
			}
		}

		/// <summary>Raised when the game quits.</summary>
		public static event Action quitting;

		public static void Quit()
		{
			if (quitting != null)
				quitting();
		}

		public static string streamingAssetsPath { get { return Path.Combine(AppContext.BaseDirectory, "StreamingAssets"); } }
	}

	public static class Resources
	{
		static readonly Dictionary<string, Func<GameObject>> builders = new Dictionary<string, Func<GameObject>>();
		static readonly Dictionary<string, GameObject> loaded = new Dictionary<string, GameObject>();

		/// <summary>The host registers how a prefab is built; it is built once, outside the scene.</summary>
		public static void Register(string name, Func<GameObject> build)
		{
			builders[name] = build;
			loaded.Remove(name);
		}

		public static Object Load(string path)
		{
			GameObject prefab;
			if (loaded.TryGetValue(path, out prefab))
				return prefab;
			Func<GameObject> build;
			if (!builders.TryGetValue(path, out build))
				return null;
			Engine.buildingAsset = true;
			try
			{
				prefab = build();
			}
			finally
			{
				Engine.buildingAsset = false;
			}
			loaded[path] = prefab;
			return prefab;
		}

		public static Object[] FindObjectsOfTypeAll(Type type)
		{
			List<Object> found = new List<Object>();
			foreach (GameObject root in Engine.Roots.Concat(loaded.Values))
				foreach (Transform t in root.GetComponentsInChildren<Transform>(true))
				{
					if (type.IsInstanceOfType(t.gameObject))
						found.Add(t.gameObject);
					found.AddRange(t.gameObject.components.Where(type.IsInstanceOfType));
				}
			return found.ToArray();
		}

		public static void UnloadUnusedAssets() { }
	}

	public struct LayerMask
	{
		static readonly List<string> names = new List<string> { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "" };

		public int value;

		/// <summary>Built-in layers keep Unity's numbers; a project layer gets the next free one from 8.</summary>
		public static int NameToLayer(string layerName)
		{
			int index = names.IndexOf(layerName);
			if (index < 0 && names.Count < 32)
			{
				names.Add(layerName);
				index = names.Count - 1;
			}
			return index;
		}

		public static implicit operator int(LayerMask mask) { return mask.value; }
		public static implicit operator LayerMask(int value) { return new LayerMask { value = value }; }
	}

	/// <summary>The platform's social service: it keeps the achievements reported to it.</summary>
	public static class Social
	{
		public static readonly List<string> reportedAchievements = new List<string>();

		public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			if (progress >= 100.0 && !reportedAchievements.Contains(achievementID))
				reportedAchievements.Add(achievementID);
			if (callback != null)
				callback(true);
		}
	}

	public static class Input
	{
		public static bool multiTouchEnabled { get; set; }
	}

	public static class RenderSettings
	{
		public static Color ambientLight { get; set; }
	}

	public static class Handheld
	{
		/// <summary>The device's vibrations so far.</summary>
		public static int vibrations { get; private set; }

		public static void Vibrate() { vibrations++; }
	}

	public class Texture : Object { }

	public class AudioClip : Object { }

	public class Material
	{
		public Color color = Color.white;
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	/// <summary>Moved by the player loop's physics step: gravity and velocity, no collisions.</summary>
	public class Rigidbody : Component
	{
		public bool isKinematic;
		public bool useGravity = true;
		public Vector3 velocity;
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider { }

	public class MeshCollider : Collider { }

	public class CapsuleCollider : Collider { }

	public class Collision
	{
		public GameObject gameObject;
	}

	public class Animation : Behaviour
	{
		public string playing;

		public bool Play() { playing = "default"; return true; }
	}

	public class Animator : Behaviour
	{
		public readonly List<string> triggers = new List<string>();

		public void SetTrigger(string name) { triggers.Add(name); }
	}

	public class Camera : Behaviour
	{
		public Color backgroundColor;
		public int cullingMask = -1;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public bool isPlaying { get; private set; }

		public void Play() { isPlaying = clip != null; }

		/// <summary>Every clip played as a one-shot, in order.</summary>
		public readonly List<AudioClip> oneShots = new List<AudioClip>();

		public void PlayOneShot(AudioClip oneShot) { oneShots.Add(oneShot); }
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name;
	}

	public static class SceneManager
	{
		/// <summary>The scene last loaded.</summary>
		public static Scene GetActiveScene() { return new Scene { name = Engine.loadedScene }; }

		/// <summary>Loads the scene the host registered under that name, before the next frame.</summary>
		public static void LoadScene(string sceneName) { Engine.RequestScene(sceneName); }
	}
}

namespace UnityEngine.Analytics
{
	public enum AnalyticsResult { Ok, NotInitialized, AnalyticsDisabled }

	public static class Analytics
	{
		/// <summary>The transactions reported so far.</summary>
		public static readonly List<string> transactions = new List<string>();

		public static AnalyticsResult CustomEvent(string customEventName, IDictionary<string, object> eventData)
		{
			return AnalyticsResult.Ok;
		}

		public static AnalyticsResult Transaction(string productId, decimal amount, string currency, string receiptPurchaseData, string signature)
		{
			transactions.Add(productId + ":" + amount + ":" + currency);
			return AnalyticsResult.Ok;
		}
	}
}
