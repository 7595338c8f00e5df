// Stand-in for the Unity player loop: object registry, messages by name, coroutines, scene loads and the frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine.StandIn
{
	public static class Engine
	{
		internal sealed class Invocation
		{
			public MonoBehaviour owner;
			public string method;
			public double due;
			public float repeat;
		}

		internal const int DontDestroyScene = -1, AssetScene = -2;
		const BindingFlags Declared = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
		internal static int nextId, activeScene, creatingAssets;
		internal static string activeSceneName = "";
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static readonly List<Invocation> invokes = new List<Invocation>();
		static readonly List<MonoBehaviour> starts = new List<MonoBehaviour>(), deferred = new List<MonoBehaviour>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<(Object target, double due)> destroyQueue = new List<(Object, double)>();
		static readonly List<AsyncOperation> sceneLoads = new List<AsyncOperation>();
		static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
		static readonly Dictionary<(Type, string), MethodInfo[]> methods = new Dictionary<(Type, string), MethodInfo[]>();
		static readonly MethodInfo memberwiseClone = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);
		static string pendingScene;
		static bool inFrame, loading, quitSent, focusSent;
		static int loadDepth, sceneCounter;

		public static Func<string, bool> SceneBuilder;

		public static bool QuitRequested { get; private set; }

		public static void Reset(string persistentDataPath)
		{
			foreach (GameObject go in objects)
			{
				go.destroyed = true;
				foreach (Component c in go.components)
					c.destroyed = true;
			}
			foreach (Coroutine co in coroutines)
				co.done = true;
			objects.Clear();
			behaviours.Clear();
			invokes.Clear();
			starts.Clear();
			deferred.Clear();
			coroutines.Clear();
			destroyQueue.Clear();
			sceneLoads.Clear();
			pendingScene = null;
			inFrame = loading = quitSent = focusSent = false;
			QuitRequested = false;
			loadDepth = creatingAssets = activeScene = 0;
			activeSceneName = "";
			Time.Reset();
			PlayerPrefs.Clear();
			Resources.Clear();
			HostInput.Clear();
			PlainState.Reset();
			Steamworks.SteamStandIn.Reset();
			Rewired.ReInput.StandInReset();
			Unity.Services.Authentication.AuthenticationService.StandInReset();
			Unity.Services.RemoteConfig.RemoteConfigService.StandInReset();
			global::DebugGUI.StandInReset();
			Application.persistentDataPath = persistentDataPath;
			if (!string.IsNullOrEmpty(persistentDataPath))
				Directory.CreateDirectory(persistentDataPath);
		}

		public static void LoadScene(string name)
		{
			// Outside a frame or a scene load the scene is built at once, whereas Unity's
			// LoadScene completes only in the next frame; inside one, the load waits for the end
			// of the frame.
			if (inFrame || loadDepth > 0)
				pendingScene = name;
			else
				DoLoad(name);
		}

		public static void RunFrame()
		{
			inFrame = true;
			try
			{
				HostInput.BeginFrame();
				Time.Advance();
				FlushStarts();
				// OnApplicationFocus(true) is sent once, on the first frame, to started
				// behaviours; no later focus change, and no focus loss, is ever sent, unlike
				// Unity.
				if (!focusSent)
				{
					focusSent = true;
					foreach (MonoBehaviour b in behaviours.ToArray())
					{
						if (b.started && !b.destroyed && b.gameObjectValue.activeInHierarchy)
							Call(b, "OnApplicationFocus", true);
					}
				}
				for (int steps = 0; Time.fixedDeltaTime > 0f && Time.fixedAccumulator + 1e-6 >= Time.fixedDeltaTime; steps++)
				{
					// Catch-up is capped at ten fixed steps per frame and the remaining time is
					// dropped; Unity bounds it through Time.maximumDeltaTime instead.
					if (steps == 10)
					{
						Time.fixedAccumulator = 0;
						break;
					}
					Time.fixedAccumulator -= Time.fixedDeltaTime;
					Time.fixedScaled += Time.fixedDeltaTime;
					Time.inFixedStep = true;
					try
					{
						Broadcast("FixedUpdate");
						ResumeCoroutines(c => c.wait is WaitForFixedUpdate);
					}
					finally
					{
						Time.inFixedStep = false;
					}
				}
				FlushStarts();
				Broadcast("Update");
				RunInvokes();
				ResumeCoroutines(Ready);
				Broadcast("LateUpdate");
				Imgui.RunOnGUI(behaviours.Where(b => Runs(b) && Message(b.GetType(), "OnGUI") != null).ToList());
				ResumeCoroutines(c => c.wait is WaitForEndOfFrame);
				RunSceneLoads();
				if (QuitRequested && !quitSent)
					SendQuit();
				RunDestroyQueue();
				objects.RemoveAll(o => o.destroyed);
				behaviours.RemoveAll(b => b.destroyed);
				HostInput.EndFrame();
			}
			finally
			{
				Time.frameCount++;
				inFrame = false;
			}
		}

		internal static void RequestQuit()
		{
			QuitRequested = true;
			if (!inFrame && !quitSent)
				SendQuit();
		}

		/// <summary>
		/// After OnApplicationQuit no object is destroyed and frames keep running, so no OnDisable
		/// or OnDestroy follows as on a real Unity quit; the request shows only through
		/// QuitRequested.
		/// </summary>
		static void SendQuit()
		{
			quitSent = true;
			foreach (MonoBehaviour b in behaviours.ToArray())
			{
				if (b.awoken && !b.destroyed && b.gameObjectValue.activeInHierarchy)
					Call(b, "OnApplicationQuit");
			}
			PlayerPrefs.Save();
		}

		static bool Runs(MonoBehaviour b) => b.started && !b.destroyed && b.enabledValue && b.gameObjectValue.activeInHierarchy;

		static void Broadcast(string message)
		{
			foreach (MonoBehaviour b in behaviours.ToArray())
			{
				if (Runs(b))
					Call(b, message);
			}
		}

		static void FlushStarts()
		{
			for (bool any = true; any;)
			{
				any = false;
				foreach (MonoBehaviour b in starts.ToArray())
				{
					if (b.destroyed || b.started)
						starts.Remove(b);
					else if (b.enabledValue && b.gameObjectValue.activeInHierarchy)
					{
						starts.Remove(b);
						b.started = any = true;
						Call(b, "Start");
					}
				}
			}
		}

		internal static object Create(Type type) => Serialization.Create(type);

		internal static void Sync(MonoBehaviour b)
		{
			if (b.destroyed || b.dying)
				return;
			bool active = b.gameObjectValue.activeInHierarchy;
			if (!active)
				StopCoroutines(b, c => true);
			if (active && !b.awoken)
			{
				if (loading)
				{
					if (!b.deferred)
					{
						b.deferred = true;
						deferred.Add(b);
					}
					return;
				}
				b.awoken = true;
				starts.Add(b);
				Call(b, "Awake");
				if (b.destroyed || b.dying)
					return;
				active = b.gameObjectValue.activeInHierarchy;
			}
			bool wanted = active && b.awoken && b.enabledValue;
			if (wanted != b.enableCalled)
			{
				b.enableCalled = wanted;
				Call(b, wanted ? "OnEnable" : "OnDisable");
			}
		}

		static void CollectTree(GameObject go, List<GameObject> tree)
		{
			tree.Add(go);
			foreach (Transform child in go.transformValue.children)
				CollectTree(child.gameObjectValue, tree);
		}

		internal static void SyncTree(GameObject root)
		{
			if (root.IsAsset)
				return;
			var tree = new List<GameObject>();
			CollectTree(root, tree);
			foreach (MonoBehaviour b in tree.SelectMany(go => go.components.OfType<MonoBehaviour>()).ToArray())
				Sync(b);
		}

		static MethodInfo Message(Type type, string name)
		{
			lock (messages)
			{
				if (messages.TryGetValue((type, name), out MethodInfo found))
					return found;
				for (Type t = type; found == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				{
					MethodInfo[] candidates = t.GetMethods(Declared).Where(m => m.Name == name && !m.IsGenericMethodDefinition && m.GetParameters().Length <= 1).ToArray();
					found = candidates.FirstOrDefault(m => m.GetParameters().Length == 0) ?? candidates.FirstOrDefault();
				}
				messages[(type, name)] = found;
				return found;
			}
		}

		static object Invoke(object target, MethodInfo method, object[] args)
		{
			try
			{
				return method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
			}
			catch (Exception e)
			{
				Debug.LogException(e);
				return null;
			}
		}

		static void Call(MonoBehaviour b, string message, object argument = null)
		{
			MethodInfo method = Message(b.GetType(), message);
			if (method == null)
				return;
			object result = Invoke(b, method, method.GetParameters().Length == 0 ? null : new[] { argument });
			if (result is IEnumerator routine && message == "Start")
				StartCoroutine(b, routine, null);
		}

		internal static MethodInfo FindMethod(Type type, string name, object value)
		{
			MethodInfo[] candidates;
			lock (methods)
			{
				if (!methods.TryGetValue((type, name), out candidates))
				{
					var list = new List<MethodInfo>();
					for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
						list.AddRange(t.GetMethods(Declared).Where(m => m.Name == name && !m.IsGenericMethodDefinition && m.GetParameters().Length <= 1));
					methods[(type, name)] = candidates = list.ToArray();
				}
			}
			if (value != null)
			{
				MethodInfo withValue = candidates.FirstOrDefault(m => m.GetParameters().Length == 1 && m.GetParameters()[0].ParameterType.IsInstanceOfType(value));
				if (withValue != null)
					return withValue;
			}
			return candidates.FirstOrDefault(m => m.GetParameters().Length == 0)
				?? (value == null ? candidates.FirstOrDefault(m => m.GetParameters().Length == 1 && !m.GetParameters()[0].ParameterType.IsValueType) : null);
		}

		internal static void SendMessage(GameObject go, string name, object value, SendMessageOptions options, bool broadcast)
		{
			var targets = new List<GameObject>();
			if (broadcast)
				CollectTree(go, targets);
			else
				targets.Add(go);
			bool received = false;
			foreach (GameObject target in targets)
			{
				if (!target.activeInHierarchy)
					continue;
				foreach (MonoBehaviour b in target.components.OfType<MonoBehaviour>().ToArray())
				{
					MethodInfo method = FindMethod(b.GetType(), name, value);
					if (method == null || b.destroyed)
						continue;
					received = true;
					Invoke(b, method, method.GetParameters().Length == 0 ? null : new[] { value });
				}
			}
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + name + " has no receiver!");
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
		{
			if (routine == null)
				throw new NullReferenceException("routine is null");
			if (!owner.gameObjectValue.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
				return null;
			}
			var co = new Coroutine { owner = owner, routine = routine, methodName = methodName };
			coroutines.Add(co);
			Step(co);
			return co;
		}

		internal static void StopCoroutines(MonoBehaviour owner, Predicate<Coroutine> match)
		{
			foreach (Coroutine co in coroutines)
			{
				if (ReferenceEquals(co.owner, owner) && match(co))
					co.done = true;
			}
		}

		static void Step(Coroutine co)
		{
			while (!co.done)
			{
				bool more;
				try
				{
					more = co.routine.MoveNext();
				}
				catch (Exception e)
				{
					Debug.LogException(e);
					more = false;
				}
				if (co.done)
					return;
				if (!more)
				{
					co.done = true;
					foreach (Coroutine waiter in co.waiters?.ToArray() ?? Array.Empty<Coroutine>())
					{
						if (!waiter.done && waiter.wait == co)
							Step(waiter);
					}
					return;
				}
				object current = co.routine.Current;
				co.wait = current;
				co.yieldFrame = Time.frameCount;
				if (current is WaitForSeconds seconds)
					co.resumeAt = Time.scaled + seconds.seconds;
				Coroutine other = current as Coroutine;
				if (current is IEnumerator nested && !(current is CustomYieldInstruction))
				{
					other = new Coroutine { owner = co.owner, routine = nested };
					coroutines.Add(other);
					co.wait = other;
					(other.waiters ??= new List<Coroutine>()).Add(co);
					Step(other);
					return;
				}
				if (other == null)
					return;
				if (!other.done)
				{
					(other.waiters ??= new List<Coroutine>()).Add(co);
					return;
				}
			}
		}

		static bool Ready(Coroutine co)
		{
			if (Time.frameCount <= co.yieldFrame)
				return false;
			switch (co.wait)
			{
				case WaitForEndOfFrame _:
				case WaitForFixedUpdate _:
				case Coroutine _:
					return false;
				case WaitForSeconds _:
					return Time.scaled >= co.resumeAt;
				case AsyncOperation operation:
					return operation.isDone;
				case CustomYieldInstruction custom:
					return !custom.keepWaiting;
				default:
					return true;
			}
		}

		static void ResumeCoroutines(Func<Coroutine, bool> ready)
		{
			foreach (Coroutine co in coroutines.ToArray())
			{
				if (co.done)
					continue;
				if (co.owner.destroyed || !co.owner.gameObjectValue.activeInHierarchy)
				{
					co.done = true;
					continue;
				}
				bool resume;
				try
				{
					resume = ready(co);
				}
				catch (Exception e)
				{
					Debug.LogException(e);
					co.done = true;
					continue;
				}
				if (resume)
					Step(co);
			}
			coroutines.RemoveAll(c => c.done);
		}

		internal static void AddInvoke(MonoBehaviour owner, string method, float time, float repeatRate)
		{
			invokes.Add(new Invocation { owner = owner, method = method, due = Time.scaled + time, repeat = repeatRate });
		}

		static void RunInvokes()
		{
			foreach (Invocation invocation in invokes.OrderBy(i => i.due).ToArray())
			{
				if (!invokes.Contains(invocation))
					continue;
				if (invocation.owner.destroyed)
				{
					invokes.Remove(invocation);
					continue;
				}
				if (invocation.due > Time.scaled)
					continue;
				if (invocation.repeat > 0f)
					invocation.due += invocation.repeat;
				else
					invokes.Remove(invocation);
				MethodInfo method = FindMethod(invocation.owner.GetType(), invocation.method, null);
				if (method == null)
					Debug.LogError("Trying to Invoke method: " + invocation.owner.GetType().Name + "." + invocation.method + " couldn't be called.");
				else
					Invoke(invocation.owner, method, method.GetParameters().Length == 0 ? null : new object[] { null });
			}
		}

		internal static void QueueDestroy(Object target, float delay)
		{
			if (!(target is null) && !target.destroyed)
				destroyQueue.Add((target, Time.scaled + delay));
		}

		static void RunDestroyQueue()
		{
			var due = destroyQueue.Where(d => d.due <= Time.scaled + 1e-9).ToList();
			destroyQueue.RemoveAll(d => d.due <= Time.scaled + 1e-9);
			foreach ((Object target, double _) in due)
				DestroyNow(target);
		}

		internal static void DestroyNow(Object target)
		{
			if (target is null || target.destroyed || target.dying)
				return;
			if (Resources.IsAsset(target))
			{
				Debug.LogError("Destroying assets is not permitted to avoid data loss.");
				return;
			}
			switch (target)
			{
				case GameObject go:
					var tree = new List<GameObject>();
					CollectTree(go, tree);
					var components = tree.SelectMany(g => g.components).ToArray();
					foreach (GameObject g in tree)
						g.dying = true;
					foreach (Component c in components)
						c.dying = true;
					foreach (MonoBehaviour b in components.OfType<MonoBehaviour>())
						Disable(b);
					foreach (MonoBehaviour b in components.OfType<MonoBehaviour>())
						Finish(b);
					foreach (GameObject g in tree)
						g.destroyed = true;
					foreach (Component c in components)
						c.destroyed = true;
					go.transformValue.Link(null);
					break;
				case Transform _:
					Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead.");
					break;
				case Component component:
					component.dying = true;
					if (component is MonoBehaviour behaviour)
					{
						Disable(behaviour);
						Finish(behaviour);
					}
					component.destroyed = true;
					component.gameObjectValue.components.Remove(component);
					break;
				default:
					target.destroyed = true;
					break;
			}
		}

		static void Disable(MonoBehaviour b)
		{
			if (!b.enableCalled)
				return;
			b.enableCalled = false;
			Call(b, "OnDisable");
		}

		static void Finish(MonoBehaviour b)
		{
			if (b.awoken)
				Call(b, "OnDestroy");
			StopCoroutines(b, c => true);
			invokes.RemoveAll(i => ReferenceEquals(i.owner, b));
		}

		internal static Object Clone(Object original, Vector3? position, Quaternion? rotation, Transform parent)
		{
			if (original is null || original.destroyed)
				throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject source = original as GameObject ?? (original as Component)?.gameObjectValue;
			if (source is null)
			{
				Type type = original.GetType();
				ConstructorInfo copyConstructor = type.GetConstructor(new[] { type });
				Object clone;
				if (copyConstructor != null)
					clone = (Object)copyConstructor.Invoke(new object[] { original });
				else
				{
					clone = (Object)memberwiseClone.Invoke(original, null);
					clone.instanceId = ++nextId;
					for (Type t = type; t != typeof(Object); t = t.BaseType)
					{
						foreach (FieldInfo f in t.GetFields(Declared))
							f.SetValue(clone, Serialization.CopyShallow(f.GetValue(clone), null));
					}
				}
				clone.nameValue = original.nameValue + "(Clone)";
				return clone;
			}
			var map = new Dictionary<Object, Object>();
			var pairs = new List<(Component, Component)>();
			int assets = creatingAssets;
			creatingAssets = 0;
			GameObject root;
			try
			{
				root = CloneTree(source, parent, map, pairs);
			}
			finally
			{
				creatingAssets = assets;
			}
			root.nameValue = source.nameValue + "(Clone)";
			foreach ((Component from, Component to) in pairs)
				Serialization.CopyComponent(from, to, map);
			if (position.HasValue)
				root.transformValue.position = position.Value;
			if (rotation.HasValue)
				root.transformValue.rotation = rotation.Value;
			SyncTree(root);
			return original is GameObject ? root : map[original];
		}

		static GameObject CloneTree(GameObject source, Transform parent, Dictionary<Object, Object> map, List<(Component, Component)> pairs)
		{
			var go = new GameObject(source.nameValue) { tag = source.tag, layer = source.layer };
			go.activeSelfValue = source.activeSelfValue;
			go.transformValue.CopyLocal(source.transformValue);
			if (!(parent is null))
				go.transformValue.Link(parent);
			map[source] = go;
			map[source.transformValue] = go.transformValue;
			foreach (Component c in source.components.ToArray())
			{
				if (c is Transform)
					continue;
				Component copy = go.AddRaw(c.GetType());
				map[c] = copy;
				pairs.Add((c, copy));
			}
			foreach (Transform child in source.transformValue.children.ToArray())
				CloneTree(child.gameObjectValue, go.transformValue, map, pairs);
			return go;
		}

		internal static AsyncOperation LoadSceneAsync(string name)
		{
			// Progress is 0.9 from the start and nothing loads in the background; the scene is
			// built all at once at the end of the first frame in which allowSceneActivation is
			// true, unlike Unity, where progress climbs to 0.9 as loading proceeds.
			var operation = new AsyncOperation { sceneName = name, progressValue = 0.9f };
			sceneLoads.Add(operation);
			return operation;
		}

		static void RunSceneLoads()
		{
			if (pendingScene != null)
			{
				string name = pendingScene;
				pendingScene = null;
				DoLoad(name);
			}
			foreach (AsyncOperation operation in sceneLoads.ToArray())
			{
				if (!operation.allowSceneActivation)
					continue;
				sceneLoads.Remove(operation);
				DoLoad(operation.sceneName);
				operation.done = true;
			}
		}

		static void DoLoad(string name)
		{
			loadDepth++;
			try
			{
				// Unlike Unity, the old scene's root objects are destroyed and the active scene
				// name changed before the builder is asked, so an unknown name leaves an empty
				// scene under that name.
				foreach (GameObject go in objects.ToArray())
				{
					if (!go.destroyed && go.scene >= 0 && go.transformValue.parentValue is null)
						DestroyNow(go);
				}
				activeScene = ++sceneCounter;
				activeSceneName = name;
				bool built;
				loading = true;
				try
				{
					built = SceneBuilder != null && SceneBuilder(name);
				}
				finally
				{
					loading = false;
				}
				if (!built)
					Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings.");
				MonoBehaviour[] waiting = deferred.ToArray();
				deferred.Clear();
				foreach (MonoBehaviour b in waiting)
				{
					b.deferred = false;
					Sync(b);
				}
			}
			finally
			{
				loadDepth--;
			}
		}
	}
}
