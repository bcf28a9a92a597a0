/*
 * Stand-ins for Unity's static services (not Unity itself): Application (levels, data path, platform), Time, Screen,
 * Input, Resources, Debug, SystemInfo, RenderSettings, LayerMask and the attributes the scripts carry. The platform,
 * reachability, screen size and input are plain values the host sets.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace UnityEngine
{
	public enum RuntimePlatform { LinuxPlayer, Android }

	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public static class Application
	{
		public static string loadedLevelName { get; internal set; } = "";
		/// <summary>
		/// Unlike Unity, which gives false in the editor outside Play mode, this stub always
		/// answers true.
		/// </summary>
		public static bool isPlaying { get { return true; } }
		public static RuntimePlatform platform { get; set; }
		public static NetworkReachability internetReachability { get; set; }
		public static int targetFrameRate { get; set; } = -1;

		// UNITY_DATA_PATH, else a folder in the user's home.
		public static string persistentDataPath
		{
			// Unlike Unity, which picks the folder itself per platform, company and product, this
			// stub reads UNITY_DATA_PATH or falls back to the user's home, and creates the folder
			// on every read.
			get
			{
				string path = Environment.GetEnvironmentVariable("UNITY_DATA_PATH");
				if (string.IsNullOrEmpty(path))
					path = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".racing-game");
				System.IO.Directory.CreateDirectory(path);
				return path;
			}
		}

		// The level changes at the end of the frame.
		public static void LoadLevel(string name)
		{
			Engine.pendingLevel = name;
		}

		public static AsyncOperation LoadLevelAsync(string levelName)
		{
			AsyncOperation load = new AsyncOperation { level = levelName };
			Engine.loads.Add(load);
			return load;
		}
	}

	public static class Time
	{
		static float _timeScale = 1;

		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		internal static float unscaledTime, unscaledDeltaTime;
		internal static int frameCount;

		public static float timeScale
		{
			get { return _timeScale; }
			set { _timeScale = value; }
		}
	}

	public static class Screen
	{
		public static int width { get; set; } = 1280;
		public static int height { get; set; } = 720;
		public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
	}

	public class SleepTimeout
	{
		public const int NeverSleep = -1;
		internal const int SystemSetting = -2;
	}

	public struct Touch
	{
		public Vector2 deltaPosition { get; set; }
	}

	public static class Input
	{
		public static Vector3 acceleration { get; set; }
		public static Touch[] touches { get; set; } = new Touch[0];
		public static bool mouseButton { get; set; }
		public static float mouseX { get; set; }

		public static int touchCount { get { return touches.Length; } }
		public static Touch GetTouch(int index) { return touches[index]; }
		/// <summary>
		/// This stub answers only for button 0; Unity also reports the right and middle buttons.
		/// </summary>
		public static bool GetMouseButton(int button) { return button == 0 && mouseButton; }
		/// <summary>
		/// This stub knows only "Mouse X" and gives 0 for any other name; Unity reads the project's
		/// input settings and reports an error for an axis that is not defined.
		/// </summary>
		public static float GetAxis(string axisName) { return axisName == "Mouse X" ? mouseX : 0; }
	}

	public static class Resources
	{
		public static Object Load(string path)
		{
			Object asset;
			return Engine.resources.TryGetValue(path, out asset) ? asset : null;
		}

		public static AsyncOperation UnloadUnusedAssets()
		{
			// This stub returns an operation that is already done; in Unity the unload finishes
			// over later frames.
			return new AsyncOperation { progress = 1, isDone = true };
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}

		public static void LogError(object message)
		{
			Console.WriteLine("Error: " + message);
		}
	}

	public static class SystemInfo
	{
		// A stable id for this machine.
		public static string deviceUniqueIdentifier
		{
			get
			{
				byte[] hash = SHA1.HashData(Encoding.UTF8.GetBytes(Environment.MachineName + Environment.UserName));
				return string.Concat(hash.Select(b => b.ToString("x2")));
			}
		}
	}

	public static class RenderSettings
	{
		public static Color ambientLight { get; set; }
	}

	// The project's layers: Unity's built-in ones and the two the game names.
	public struct LayerMask
	{
		static readonly string[] names = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "", "Player", "AICar" };

		public static string LayerToName(int layer)
		{
			return layer >= 0 && layer < names.Length ? names[layer] : "";
		}

		public static int NameToLayer(string layerName)
		{
			return Array.IndexOf(names, layerName);
		}
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class ExecuteInEditMode : Attribute { }

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public Type m_Type0;

		public RequireComponent(Type requiredComponent)
		{
			m_Type0 = requiredComponent;
		}
	}
}
