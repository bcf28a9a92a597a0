/*
 * Stand-in for Unity's Android bridge (not Unity itself) and for the host Android app's activity. The static
 * `currentActivity` of com.unity3d.player.UnityPlayer answers: getType the setting SIM_TYPE (default "4", no SIM card),
 * getChannelId the setting CHANNEL_ID (default "0"); order(...) logs the order code and its arguments and answers unpaid
 * (no purchase callback ever comes back); more logs. Any other Java call throws, as a missing Java method would.
 */
using System;

namespace UnityEngine
{
	public class AndroidJavaObject : IDisposable
	{
		protected readonly string className;

		internal AndroidJavaObject(string className)
		{
			this.className = className;
		}

		public FieldType GetStatic<FieldType>(string fieldName)
		{
			if (className == "com.unity3d.player.UnityPlayer" && fieldName == "currentActivity")
				return (FieldType)(object)new AndroidJavaObject("com.unity3d.player.UnityPlayerActivity");
			throw new Exception("java.lang.NoSuchFieldError: " + className + "." + fieldName);
		}

		public void Call(string methodName, params object[] args)
		{
			if (className == "com.unity3d.player.UnityPlayerActivity" && methodName == "order")
				Debug.Log("Android order " + string.Join(", ", args) + ": unpaid");
			else if (className == "com.unity3d.player.UnityPlayerActivity" && methodName == "more")
				Debug.Log("Android more");
			else
				throw new Exception("java.lang.NoSuchMethodError: " + className + "." + methodName);
		}

		public ReturnType Call<ReturnType>(string methodName, params object[] args)
		{
			if (className == "com.unity3d.player.UnityPlayerActivity" && methodName == "getType")
				return (ReturnType)(object)Setting("SIM_TYPE", "4");
			if (className == "com.unity3d.player.UnityPlayerActivity" && methodName == "getChannelId")
				return (ReturnType)(object)Setting("CHANNEL_ID", "0");
			throw new Exception("java.lang.NoSuchMethodError: " + className + "." + methodName);
		}

		static string Setting(string name, string fallback)
		{
			string value = Environment.GetEnvironmentVariable(name);
			return string.IsNullOrEmpty(value) ? fallback : value;
		}

		public void Dispose() { }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}
}
