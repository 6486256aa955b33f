// Stand-in for the Unity engine: the player loop (messages, Update, FixedUpdate, Invoke, coroutines),
// Destroy, scene loading, Instantiate's cloning and game time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Time
	{
		internal static int frames;

		/// <summary>
		/// The stub's clock counts frames. Frame sets deltaTime to a fixed 1/60, and Time.time is
		/// frames divided by 60, so 30 frames give 0.5 seconds whatever the wall clock says. In
		/// Unity both values follow real frame times. Here deltaTime stays 0 until the first frame
		/// runs.
		/// </summary>
		public static float deltaTime { get; internal set; }
		public static float time { get { return (float)(frames / (double)Engine.FrameRate); } }
		public static int frameCount { get { return frames; } }
	}

	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal float resumeAt;
		internal int resumeFrame;
		internal Coroutine waitFor;
		internal bool done;

		internal Coroutine(IEnumerator routine)
		{
			stack.Push(routine);
		}
	}

	/// <summary>
	/// The player loop the host drives: 60 frames a second of game time, FixedUpdate at 50 steps a second.
	/// </summary>
	public static class Engine
	{
		public const int FrameRate = 60;
		const double FixedStep = 0.02;

		internal static readonly List<GameObject> roots = new List<GameObject>();
		internal static bool buildingAsset;
		static int deferring;
		static double fixedTime;
		static string pendingScene;
		internal static string loadedScene;
		static readonly List<KeyValuePair<Object, float>> destroyQueue = new List<KeyValuePair<Object, float>>();
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();

		internal class Invocation
		{
			public string method;
			public float due;
			public float repeat;
		}

		/// <summary>The host registers how each scene is built.</summary>
		public static void RegisterScene(string name, Action build) { scenes[name] = build; }

		/// <summary>The root objects of the loaded scene.</summary>
		public static GameObject[] Roots { get { return roots.Where(r => !r.destroyed).ToArray(); } }

		/// <summary>Runs frames for that much game time; with 0 it only finishes a pending load and pending destroys.</summary>
		public static void Run(float seconds)
		{
			Flush();
			int count = (int)Math.Round(seconds * FrameRate);
			for (int i = 0; i < count; i++)
				Frame();
		}

		/// <summary>Empties the scene and the clock, for a test to start anew.</summary>
		public static void Reset()
		{
			foreach (GameObject go in roots.ToArray())
				DestroyNow(go);
			roots.Clear();
			destroyQueue.Clear();
			pendingScene = null;
			Time.frames = 0;
			fixedTime = 0;
		}

		internal static void RequestScene(string name)
		{
			if (!scenes.ContainsKey(name))
				throw new ArgumentException("Scene '" + name + "' couldn't be loaded because it has not been registered.");
			pendingScene = name;
		}

		static void Flush()
		{
			if (pendingScene != null)
			{
				string name = pendingScene;
				pendingScene = null;
				loadedScene = name;
				foreach (GameObject go in roots.ToArray())
					if (!go.keepOnLoad)
						DestroyNow(go);
				deferring++;
				List<GameObject> before = roots.ToList();
				try
				{
					scenes[name]();
				}
				finally
				{
					deferring--;
				}
				foreach (GameObject go in roots.ToArray())
					if (!before.Contains(go))
						Wake(go);
			}
			foreach (var entry in destroyQueue.Where(e => e.Value <= Time.time + 1e-4f).ToArray())
			{
				destroyQueue.Remove(entry);
				DestroyNow(entry.Key);
			}
			StartPending();
		}

		static void Frame()
		{
			Time.frames++;
			Time.deltaTime = 1f / FrameRate;
			while (fixedTime + FixedStep <= Time.time + 1e-6)
			{
				fixedTime += FixedStep;
				Broadcast("FixedUpdate");
				Simulate();
			}
			StartPending();
			Broadcast("Update");
			foreach (MonoBehaviour mb in Live())
				RunInvocations(mb);
			foreach (MonoBehaviour mb in Live())
				RunCoroutines(mb);
			Broadcast("LateUpdate");
			Flush();
		}

		/// <summary>One physics step: each free rigidbody falls under gravity and moves by its velocity.</summary>
		static void Simulate()
		{
			foreach (GameObject root in roots.ToArray())
				foreach (Rigidbody body in root.GetComponentsInChildren<Rigidbody>())
				{
					if (body.isKinematic)
						continue;
					if (body.useGravity)
						body.velocity = body.velocity + new Vector3(0, -9.81f * (float)FixedStep, 0);
					body.transform.position = body.transform.position + body.velocity * (float)FixedStep;
				}
		}

		/// <summary>Start for every active component that has not had it, before it first updates.</summary>
		static void StartPending()
		{
			foreach (MonoBehaviour mb in Live())
				if (!mb.started && mb.isActiveAndEnabled && !mb.destroyed)
				{
					mb.started = true;
					Message(mb, "Start");
				}
		}

		static void Broadcast(string message)
		{
			foreach (MonoBehaviour mb in Live())
				if (mb.isActiveAndEnabled && !mb.destroyed && mb.started)
					Message(mb, message);
		}

		static List<MonoBehaviour> Live()
		{
			List<MonoBehaviour> all = new List<MonoBehaviour>();
			foreach (GameObject root in roots.ToArray())
				CollectLive(root, all);
			return all;
		}

		static void CollectLive(GameObject go, List<MonoBehaviour> all)
		{
			if (go.destroyed)
				return;
			all.AddRange(go.components.OfType<MonoBehaviour>());
			foreach (Transform child in go.transform.children.ToArray())
				CollectLive(child.gameObject, all);
		}

		static void RunInvocations(MonoBehaviour mb)
		{
			foreach (Invocation inv in mb.invocations.ToArray())
			{
				if (mb.destroyed || inv.due > Time.time + 1e-4f || !mb.invocations.Contains(inv))
					continue;
				if (inv.repeat > 0)
					inv.due += inv.repeat;
				else
					mb.invocations.Remove(inv);
				Call(mb, inv.method, null, false);
			}
		}

		static void RunCoroutines(MonoBehaviour mb)
		{
			if (!mb.gameObject.activeInHierarchy)
				return;
			foreach (Coroutine c in mb.coroutines.ToArray())
			{
				if (mb.destroyed || !mb.coroutines.Contains(c))
					continue;
				if (c.waitFor != null && !c.waitFor.done)
					continue;
				if (c.resumeFrame > Time.frameCount || c.resumeAt > Time.time + 1e-4f)
					continue;
				Advance(mb, c);
			}
		}

		internal static void Advance(MonoBehaviour mb, Coroutine c)
		{
			c.waitFor = null;
			while (c.stack.Count > 0)
			{
				IEnumerator top = c.stack.Peek();
				bool more;
				try
				{
					more = top != null && top.MoveNext();
				}
				catch (Exception e)
				{
					Debug.LogException(e);
					more = false;
					c.stack.Clear();
					break;
				}
				if (!more)
				{
					c.stack.Pop();
					continue;
				}
				object current = top.Current;
				if (current is IEnumerator)
				{
					c.stack.Push((IEnumerator)current);
					continue;
				}
				c.resumeFrame = Time.frameCount + 1;
				c.resumeAt = 0;
				if (current is WaitForSeconds)
					c.resumeAt = Time.time + ((WaitForSeconds)current).seconds;
				else if (current is Coroutine)
					c.waitFor = (Coroutine)current;
				return;
			}
			c.done = true;
			mb.coroutines.Remove(c);
		}

		/// <summary>The method each message reaches on each type, looked up once.</summary>
		static readonly Dictionary<Tuple<Type, string, bool>, MethodInfo> messageMethods = new Dictionary<Tuple<Type, string, bool>, MethodInfo>();

		/// <summary>Calls a method by name with Unity's message rules: any access, an optional argument; an exception is logged.</summary>
		internal static object Call(Component target, string methodName, object value, bool withValue)
		{
			bool hasValue = withValue && value != null;
			var key = Tuple.Create(target.GetType(), methodName, hasValue);
			MethodInfo method;
			if (!messageMethods.TryGetValue(key, out method))
			{
				for (Type t = target.GetType(); t != null && method == null; t = t.BaseType)
					method = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.Where(m => m.Name == methodName && m.GetParameters().Length <= 1)
						.OrderBy(m => m.GetParameters().Length == (hasValue ? 1 : 0) ? 0 : 1)
						.FirstOrDefault();
				messageMethods[key] = method;
			}
			if (method == null)
				return null;
			ParameterInfo[] parameters = method.GetParameters();
			object[] args = parameters.Length == 0 ? null : new[] { value ?? DefaultOf(parameters[0].ParameterType) };
			try
			{
				object result = method.Invoke(target, args);
				// When Awake returns an IEnumerator, the stub starts it as a coroutine, whereas
				// Unity does not run Awake as a coroutine.
				if (result is IEnumerator && target is MonoBehaviour && method.ReturnType == typeof(IEnumerator) && IsMessage(methodName))
					((MonoBehaviour)target).StartCoroutine((IEnumerator)result);
				return result;
			}
			catch (TargetInvocationException e)
			{
				Debug.LogException(e.InnerException);
				return null;
			}
		}

		static bool IsMessage(string name) { return name == "Start" || name == "OnEnable" || name == "Awake"; }

		static object DefaultOf(Type t) { return t.IsValueType ? Activator.CreateInstance(t) : null; }

		static void Message(MonoBehaviour mb, string name) { Call(mb, name, null, false); }

		/// <summary>Awake and OnEnable for every component of an active tree that has not had them.</summary>
		internal static void Wake(GameObject go)
		{
			if (go.destroyed || !go.live || deferring > 0 || !go.activeInHierarchy)
				return;
			foreach (MonoBehaviour mb in go.components.OfType<MonoBehaviour>().ToArray())
			{
				if (mb.destroyed)
					continue;
				if (!mb.awoken)
				{
					mb.awoken = true;
					Message(mb, "Awake");
				}
				if (mb.enabled && !mb.enabledCalled && go.activeInHierarchy && !mb.destroyed)
				{
					mb.enabledCalled = true;
					Message(mb, "OnEnable");
				}
			}
			foreach (Transform child in go.transform.children.ToArray())
				Wake(child.gameObject);
		}

		static void Sleep(GameObject go)
		{
			foreach (MonoBehaviour mb in go.components.OfType<MonoBehaviour>().ToArray())
			{
				mb.coroutines.Clear();
				if (mb.enabledCalled)
				{
					mb.enabledCalled = false;
					Message(mb, "OnDisable");
				}
			}
			foreach (Transform child in go.transform.children.ToArray())
				if (child.gameObject.activeSelf)
					Sleep(child.gameObject);
		}

		internal static void ActivationChanged(GameObject go, bool wasActive)
		{
			if (!go.live || deferring > 0)
				return;
			bool now = go.activeInHierarchy;
			if (now && !wasActive)
				Wake(go);
			else if (!now && wasActive)
				Sleep(go);
		}

		internal static void ComponentAdded(Component c)
		{
			if (c.owner.live)
				Wake(c.owner);
		}

		internal static void EnabledChanged(Behaviour b)
		{
			MonoBehaviour mb = b as MonoBehaviour;
			if (mb == null || !b.owner.live || deferring > 0 || !b.owner.activeInHierarchy)
				return;
			if (b.enabled)
				Wake(b.owner);
			else if (mb.enabledCalled)
			{
				mb.enabledCalled = false;
				Message(mb, "OnDisable");
			}
		}

		internal static void ScheduleDestroy(Object obj, float delay)
		{
			if (ReferenceEquals(obj, null))
				return;
			destroyQueue.Add(new KeyValuePair<Object, float>(obj, Time.time + delay));
		}

		static void DestroyNow(Object obj)
		{
			if (obj.destroyed)
				return;
			GameObject go = obj as GameObject;
			if (go != null)
			{
				if (go.activeInHierarchy && go.live)
					Sleep(go);
				MarkDestroyed(go);
				if (go.transform.parentTransform != null)
					go.transform.parentTransform.children.Remove(go.transform);
				roots.Remove(go);
				return;
			}
			Component c = obj as Component;
			if (c != null)
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb != null && mb.enabledCalled)
				{
					mb.enabledCalled = false;
					Message(mb, "OnDisable");
				}
				if (mb != null && c.owner.live)
					Message(mb, "OnDestroy");
				c.destroyed = true;
				c.owner.components.Remove(c);
			}
		}

		static void MarkDestroyed(GameObject go)
		{
			foreach (MonoBehaviour mb in go.components.OfType<MonoBehaviour>().ToArray())
				if (go.live && mb.awoken)
					Message(mb, "OnDestroy");
			go.destroyed = true;
			foreach (Component c in go.components)
				c.destroyed = true;
			foreach (Transform child in go.transform.children.ToArray())
				MarkDestroyed(child.gameObject);
		}

		/// <summary>Instantiate: the tree is copied first, then woken, as a prefab is in Unity.</summary>
		internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			Dictionary<object, object> map = new Dictionary<object, object>();
			deferring++;
			GameObject copy;
			try
			{
				copy = CopyTree(source, null, map);
				copy.name = source.name + "(Clone)";
				foreach (KeyValuePair<object, object> pair in map.ToArray())
					if (pair.Key is Component && !(pair.Key is Transform))
						CopyFields(pair.Key, pair.Value, map);
				if (position.HasValue)
					copy.transform.position = position.Value;
				if (rotation.HasValue)
					copy.transform.rotation = rotation.Value;
			}
			finally
			{
				deferring--;
			}
			Wake(copy);
			return (Object)map[original];
		}

		static GameObject CopyTree(GameObject source, Transform parent, Dictionary<object, object> map)
		{
			GameObject copy = new GameObject(source.name);
			map[source] = copy;
			map[source.transform] = copy.transform;
			copy.tag = source.tag;
			copy.layer = source.layer;
			if (!source.activeSelf)
				copy.SetActive(false);
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localRotation = source.transform.localRotation;
			copy.transform.localScale = source.transform.localScale;
			if (parent != null)
				copy.transform.SetParent(parent);
			foreach (Component c in source.components)
			{
				if (c is Transform || c.destroyed)
					continue;
				Component cc = (Component)Activator.CreateInstance(c.GetType(), true);
				copy.AddInternal(cc);
				map[c] = cc;
			}
			foreach (Transform child in source.transform.children)
				CopyTree(child.gameObject, copy.transform, map);
			return copy;
		}

		static readonly Type[] engineBases = { typeof(Object), typeof(Component), typeof(Behaviour), typeof(MonoBehaviour), typeof(object) };

		static void CopyFields(object source, object target, Dictionary<object, object> map)
		{
			if (source is Behaviour)
				((Behaviour)target).SetEnabledQuietly(((Behaviour)source).enabled);
			// Copies every instance field declared below the engine base types, including private
			// and [NonSerialized] ones. Remap gives arrays, generic lists and [Serializable]
			// classes fresh copies, but leaves other objects, such as dictionaries, shared with
			// the original. Unity's Instantiate carries over only serialized fields, so the fields
			// it skips stay as the new instance sets them.
			for (Type t = source.GetType(); !engineBases.Contains(t); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					f.SetValue(target, Remap(f.GetValue(source), map));
		}

		static object Remap(object value, Dictionary<object, object> map)
		{
			if (value == null || value is string || value.GetType().IsPrimitive || value.GetType().IsEnum)
				return value;
			object mapped;
			if (map.TryGetValue(value, out mapped))
				return mapped;
			if (value is Object)
				return value;
			Array array = value as Array;
			if (array != null)
			{
				Array copy = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
				for (int i = 0; i < array.Length; i++)
					copy.SetValue(Remap(array.GetValue(i), map), i);
				return copy;
			}
			IList list = value as IList;
			if (list != null && value.GetType().IsGenericType)
			{
				IList copy = (IList)Activator.CreateInstance(value.GetType());
				foreach (object item in list)
					copy.Add(Remap(item, map));
				return copy;
			}
			if (value.GetType().IsDefined(typeof(SerializableAttribute), false) && value.GetType().IsClass && !(value is Delegate) && !(value is IEnumerable))
			{
				object copy = Activator.CreateInstance(value.GetType(), true);
				map[value] = copy;
				CopyFields(value, copy, map);
				return copy;
			}
			return value;
		}
	}
}
