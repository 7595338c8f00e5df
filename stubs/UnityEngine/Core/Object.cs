// Stand-in for UnityEngine.Object: identity, Unity's null semantics for destroyed objects, Instantiate and Destroy.
using System;
using System.Collections.Generic;
using UnityEngine.StandIn;

namespace UnityEngine
{
	public partial class Object
	{
		internal int instanceId;
		internal string nameValue = "";
		internal bool destroyed;
		internal bool dying;

		public Object()
		{
			instanceId = ++Engine.nextId;
		}

		public HideFlags hideFlags { get; set; }

		public string name
		{
			get { return this is Component c && !(c.gameObjectValue is null) ? c.gameObjectValue.nameValue : nameValue; }
			set
			{
				if (this is Component c && !(c.gameObjectValue is null))
					c.gameObjectValue.nameValue = value;
				else
					nameValue = value;
			}
		}

		public int GetInstanceID() => instanceId;

		public override string ToString() => name + " (" + GetType().FullName + ")";

		static bool CompareBaseObjects(Object x, Object y)
		{
			if (x is null)
				return y is null || y.destroyed;
			if (y is null)
				return x.destroyed;
			return ReferenceEquals(x, y);
		}

		public static bool operator ==(Object x, Object y) => CompareBaseObjects(x, y);

		public static bool operator !=(Object x, Object y) => !CompareBaseObjects(x, y);

		public static implicit operator bool(Object exists) => !CompareBaseObjects(exists, null);

		public static Object Instantiate(Object original) => Engine.Clone(original, null, null, null);

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => Engine.Clone(original, position, rotation, null);

		public static T Instantiate<T>(T original) where T : Object => (T)Engine.Clone(original, null, null, null);

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object => (T)Engine.Clone(original, position, rotation, null);

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object => (T)Engine.Clone(original, position, rotation, parent);

		public static void Destroy(Object obj) => Engine.QueueDestroy(obj, 0f);

		public static void Destroy(Object obj, float t) => Engine.QueueDestroy(obj, t);

		public static void DestroyImmediate(Object obj) => Engine.DestroyNow(obj);

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? (target as Component)?.gameObjectValue;
			if (go is null)
				return;
			if (!(go.transform.parentValue is null))
			{
				Debug.LogWarning("DontDestroyOnLoad only works for root GameObjects or components on root GameObjects.");
				return;
			}
			go.SetScene(Engine.DontDestroyScene);
		}

		public static Object[] FindObjectsOfType(Type type)
		{
			var found = new List<Object>();
			foreach (GameObject go in Engine.objects)
			{
				if (go.destroyed || !go.activeInHierarchy)
					continue;
				if (type.IsInstanceOfType(go))
					found.Add(go);
				foreach (Component c in go.components)
				{
					if (type.IsInstanceOfType(c))
						found.Add(c);
				}
			}
			return found.ToArray();
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			Object[] found = FindObjectsOfType(typeof(T));
			return found.Length > 0 ? (T)found[0] : null;
		}
	}
}
