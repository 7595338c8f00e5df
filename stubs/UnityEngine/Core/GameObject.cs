// Stand-in for UnityEngine.GameObject: active state, tag, layer, components, lookups and messages.
using System;
using System.Collections.Generic;
using UnityEngine.StandIn;

namespace UnityEngine
{
	public sealed partial class GameObject
	{
		internal readonly List<Component> components = new List<Component>();
		internal Transform transformValue;
		internal bool activeSelfValue = true;
		internal int scene;
		string tagValue = "Untagged";

		public GameObject() : this("New Game Object")
		{
		}

		public GameObject(string name)
		{
			nameValue = name;
			if (Engine.creatingAssets > 0)
				scene = Engine.AssetScene;
			else
			{
				scene = Engine.activeScene;
				Engine.objects.Add(this);
			}
			transformValue = (Transform)AddRaw(typeof(Transform));
		}

		public GameObject(string name, params Type[] components) : this(name)
		{
			foreach (Type type in components)
				AddComponent(type);
		}

		public GameObject gameObject => this;

		public Transform transform => transformValue;

		public bool activeSelf => activeSelfValue;

		internal bool IsAsset => scene == Engine.AssetScene;

		internal bool ActiveChain => activeSelfValue && (transformValue.parentValue is null || transformValue.parentValue.gameObjectValue.ActiveChain);

		public bool activeInHierarchy => !IsAsset && !destroyed && ActiveChain;

		/// <summary>
		/// Any int is stored here. Unity accepts only layers 0 to 31 and logs an error for others.
		/// </summary>
		public int layer { get; set; }

		public string tag
		{
			get { return tagValue; }
			// This stub accepts any string and turns null into "Untagged". Unity throws when a tag
			// is not defined in the tag manager.
			set { tagValue = value ?? "Untagged"; }
		}

		public void SetActive(bool value)
		{
			if (activeSelfValue == value)
				return;
			activeSelfValue = value;
			Engine.SyncTree(this);
		}

		internal void SetScene(int id)
		{
			scene = id;
			foreach (Transform child in transformValue.children)
				child.gameObjectValue.SetScene(id);
		}

		internal Component AddRaw(Type type)
		{
			var c = (Component)Engine.Create(type);
			c.gameObjectValue = this;
			components.Add(c);
			if (c is MonoBehaviour mb)
				Engine.behaviours.Add(mb);
			return c;
		}

		public Component AddComponent(Type componentType)
		{
			if (componentType == null || !typeof(Component).IsAssignableFrom(componentType) || componentType.IsAbstract)
			{
				Debug.LogError("AddComponent: '" + componentType + "' is not a component type that can be added.");
				return null;
			}
			if (componentType == typeof(Transform))
				return null;
			foreach (RequireComponent required in componentType.GetCustomAttributes(typeof(RequireComponent), true))
			{
				if (required.type != null && GetComponent(required.type) is null)
					AddComponent(required.type);
			}
			Component c = AddRaw(componentType);
			if (c is MonoBehaviour mb)
			{
				Serialization.FillDefaults(mb);
				Engine.Sync(mb);
			}
			return c;
		}

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		public Component GetComponent(Type type)
		{
			foreach (Component c in components)
			{
				if (type.IsInstanceOfType(c))
					return c;
			}
			return null;
		}

		public T GetComponent<T>()
		{
			foreach (Component c in components)
			{
				if (c is T t)
					return t;
			}
			return default;
		}

		public bool TryGetComponent<T>(out T component)
		{
			component = GetComponent<T>();
			return component != null;
		}

		public T[] GetComponents<T>()
		{
			var found = new List<T>();
			foreach (Component c in components)
			{
				if (c is T t)
					found.Add(t);
			}
			return found.ToArray();
		}

		void CollectInChildren<T>(List<T> found, bool includeInactive, bool firstOnly)
		{
			if (!includeInactive && !ActiveChain)
				return;
			foreach (Component c in components)
			{
				if (c is T t)
				{
					found.Add(t);
					if (firstOnly)
						return;
				}
			}
			foreach (Transform child in transformValue.children)
			{
				child.gameObjectValue.CollectInChildren(found, includeInactive, firstOnly);
				if (firstOnly && found.Count > 0)
					return;
			}
		}

		public T GetComponentInChildren<T>() => GetComponentInChildren<T>(false);

		public T GetComponentInChildren<T>(bool includeInactive)
		{
			var found = new List<T>();
			CollectInChildren(found, includeInactive, true);
			return found.Count > 0 ? found[0] : default;
		}

		public T[] GetComponentsInChildren<T>() => GetComponentsInChildren<T>(false);

		public T[] GetComponentsInChildren<T>(bool includeInactive)
		{
			var found = new List<T>();
			CollectInChildren(found, includeInactive, false);
			return found.ToArray();
		}

		public T GetComponentInParent<T>() => GetComponentInParent<T>(false);

		public T GetComponentInParent<T>(bool includeInactive)
		{
			for (Transform t = transformValue; !(t is null); t = t.parentValue)
			{
				GameObject go = t.gameObjectValue;
				if (!includeInactive && !go.ActiveChain)
					continue;
				T found = go.GetComponent<T>();
				if (found != null)
					return found;
			}
			return default;
		}

		public void SendMessage(string methodName) => Engine.SendMessage(this, methodName, null, SendMessageOptions.RequireReceiver, false);

		public void SendMessage(string methodName, object value) => Engine.SendMessage(this, methodName, value, SendMessageOptions.RequireReceiver, false);

		public void SendMessage(string methodName, SendMessageOptions options) => Engine.SendMessage(this, methodName, null, options, false);

		public void SendMessage(string methodName, object value, SendMessageOptions options) => Engine.SendMessage(this, methodName, value, options, false);

		public void BroadcastMessage(string methodName) => Engine.SendMessage(this, methodName, null, SendMessageOptions.RequireReceiver, true);

		public void BroadcastMessage(string methodName, object parameter) => Engine.SendMessage(this, methodName, parameter, SendMessageOptions.RequireReceiver, true);

		public void BroadcastMessage(string methodName, SendMessageOptions options) => Engine.SendMessage(this, methodName, null, options, true);

		public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options) => Engine.SendMessage(this, methodName, parameter, options, true);

		public static GameObject CreatePrimitive(PrimitiveType type)
		{
			var go = new GameObject(type.ToString());
			go.AddComponent(typeof(MeshFilter));
			go.AddComponent(typeof(MeshRenderer));
			// Unity gives a cube a BoxCollider and a capsule or cylinder a CapsuleCollider, and it
			// puts the primitive's mesh in the MeshFilter. Here every type but Sphere gets a
			// MeshCollider, and no mesh is assigned.
			go.AddComponent(type == PrimitiveType.Sphere ? typeof(SphereCollider) : typeof(MeshCollider));
			return go;
		}

		public static GameObject Find(string name)
		{
			if (string.IsNullOrEmpty(name))
				return null;
			bool rooted = name.StartsWith("/");
			string[] parts = name.Trim('/').Split('/');
			foreach (GameObject go in Engine.objects)
			{
				if (go.destroyed || go.nameValue != parts[parts.Length - 1] || !go.activeInHierarchy)
					continue;
				Transform t = go.transformValue;
				int i = parts.Length - 2;
				for (; i >= 0; i--)
				{
					t = t.parentValue;
					if (t is null || t.gameObjectValue.nameValue != parts[i])
						break;
				}
				if (i < 0 && (!rooted || t.parentValue is null))
					return go;
			}
			return null;
		}

		/// <summary>
		/// In this stub a tag that is not defined gives an empty array, unlike Unity, which throws.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			var found = new List<GameObject>();
			foreach (GameObject go in Engine.objects)
			{
				if (!go.destroyed && go.tagValue == tag && go.activeInHierarchy)
					found.Add(go);
			}
			return found.ToArray();
		}
	}
}
