// Stand-in for the Unity engine and for the phone's Java side: only the members that src/ calls.
// Each Java call is logged as "java: <class>.<method>(<args>)"; nothing answers back, so no login
// is accepted and no purchase is paid by it.
using System;

namespace UnityEngine
{
	public class MonoBehaviour
	{
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public class AndroidJavaObject : IDisposable
	{
		protected readonly string className;

		public AndroidJavaObject(string className)
		{
			this.className = className;
		}

		public void Call(string methodName, params object[] args)
		{
			Debug.Log("java: " + className + "." + methodName + "(" + string.Join(", ", args) + ")");
		}

		public void Dispose()
		{
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className)
		{
		}

		public T CallStatic<T>(string methodName, params object[] args)
		{
			Call(methodName, args);
			return (T)(object)new AndroidJavaObject(className);
		}
	}
}
