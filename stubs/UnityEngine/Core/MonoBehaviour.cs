// Stand-in for UnityEngine.MonoBehaviour: coroutines, Invoke timers and print; messages are called by the Engine.
using System;
using System.Collections;
using System.Reflection;
using UnityEngine.StandIn;

namespace UnityEngine
{
	public partial class MonoBehaviour
	{
		internal bool awoken;
		internal bool enableCalled;
		internal bool started;
		internal bool deferred;

		public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine, null);

		public Coroutine StartCoroutine(string methodName) => StartCoroutine(methodName, null);

		public Coroutine StartCoroutine(string methodName, object value)
		{
			MethodInfo method = Engine.FindMethod(GetType(), methodName, value);
			if (method == null || !typeof(IEnumerator).IsAssignableFrom(method.ReturnType))
			{
				Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
				return null;
			}
			object[] args = method.GetParameters().Length == 0 ? null : new[] { value };
			return Engine.StartCoroutine(this, (IEnumerator)method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null), methodName);
		}

		public void Invoke(string methodName, float time) => Engine.AddInvoke(this, methodName, time, -1f);

		public static void print(object message) => Debug.Log(message);
	}
}
