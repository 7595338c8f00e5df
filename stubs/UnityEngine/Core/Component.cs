// Stand-in for UnityEngine.Component and UnityEngine.Behaviour: the owner object, lookups forwarded to it, enabled state.
using System;
using UnityEngine.StandIn;

namespace UnityEngine
{
	public partial class Component
	{
		internal GameObject gameObjectValue;

		public GameObject gameObject => gameObjectValue;

		public Transform transform => gameObjectValue?.transformValue;

		public string tag
		{
			get { return gameObjectValue.tag; }
			set { gameObjectValue.tag = value; }
		}

		public Component GetComponent(Type type) => gameObjectValue.GetComponent(type);

		public T GetComponent<T>() => gameObjectValue.GetComponent<T>();

		public bool TryGetComponent<T>(out T component) => gameObjectValue.TryGetComponent(out component);

		public T[] GetComponents<T>() => gameObjectValue.GetComponents<T>();

		public T GetComponentInChildren<T>() => gameObjectValue.GetComponentInChildren<T>(false);

		public T GetComponentInChildren<T>(bool includeInactive) => gameObjectValue.GetComponentInChildren<T>(includeInactive);

		public T[] GetComponentsInChildren<T>() => gameObjectValue.GetComponentsInChildren<T>(false);

		public T[] GetComponentsInChildren<T>(bool includeInactive) => gameObjectValue.GetComponentsInChildren<T>(includeInactive);

		public T GetComponentInParent<T>() => gameObjectValue.GetComponentInParent<T>(false);

		public T GetComponentInParent<T>(bool includeInactive) => gameObjectValue.GetComponentInParent<T>(includeInactive);

		public void SendMessage(string methodName) => gameObjectValue.SendMessage(methodName);

		public void SendMessage(string methodName, object value) => gameObjectValue.SendMessage(methodName, value);

		public void SendMessage(string methodName, SendMessageOptions options) => gameObjectValue.SendMessage(methodName, options);

		public void SendMessage(string methodName, object value, SendMessageOptions options) => gameObjectValue.SendMessage(methodName, value, options);

		public void BroadcastMessage(string methodName) => gameObjectValue.BroadcastMessage(methodName);

		public void BroadcastMessage(string methodName, object parameter) => gameObjectValue.BroadcastMessage(methodName, parameter);

		public void BroadcastMessage(string methodName, SendMessageOptions options) => gameObjectValue.BroadcastMessage(methodName, options);

		public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options) => gameObjectValue.BroadcastMessage(methodName, parameter, options);
	}

	public partial class Behaviour
	{
		internal bool enabledValue = true;

		public bool enabled
		{
			get { return enabledValue; }
			set
			{
				if (enabledValue == value)
					return;
				enabledValue = value;
				if (this is MonoBehaviour mb)
					Engine.Sync(mb);
			}
		}

		public bool isActiveAndEnabled => enabledValue && !(gameObjectValue is null) && gameObjectValue.activeInHierarchy;
	}
}
