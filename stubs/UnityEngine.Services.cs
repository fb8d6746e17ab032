// Stand-in for the Unity engine's (UnityEngine) services: Time, Application (a desktop player that is
// offline), Input set by the host, PlayerPrefs kept in a file in the working folder, Resources read
// from the Resources folder beside the game, and Debug printing to the console.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public enum RuntimePlatform { LinuxPlayer, Android, IPhonePlayer }

	public enum NetworkReachability { NotReachable }

	public enum KeyCode { Escape }

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public Vector2 position;
		public Vector2 deltaPosition;
		public TouchPhase phase;
		public int fingerId;
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float time;
		public static float deltaTime { get { return Engine.step * timeScale; } }
	}

	public static class Application
	{
		public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }
		public static NetworkReachability internetReachability { get { return NetworkReachability.NotReachable; } }
		public static string loadedLevelName { get; internal set; }

		public static void OpenURL(string url) { Console.WriteLine("OpenURL " + url); }

		/// <summary>The scene is replaced at the end of the frame.</summary>
		public static void LoadLevel(string name) { Engine.pendingLevel = name; }

		public static void Quit()
		{
			Console.WriteLine("Application.Quit");
			foreach (MonoBehaviour b in Object.FindObjectsOfType<MonoBehaviour>()) Engine.Call(b, "OnApplicationQuit");
			Engine.quit = true;
		}
	}

	/// <summary>The host sets the mouse and the keys pressed in a frame.</summary>
	public static class Input
	{
		public static Vector3 mousePosition;
		public static bool mouseHeld;
		public static List<KeyCode> keysDown = new List<KeyCode>();
		public static Touch[] touches = new Touch[0];
		static bool wasHeld;

		public static int touchCount { get { return touches.Length; } }
		public static bool GetMouseButton(int button) { return mouseHeld; }
		public static bool GetMouseButtonDown(int button) { return mouseHeld && !wasHeld; }
		public static bool GetMouseButtonUp(int button) { return !mouseHeld && wasHeld; }
		public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }

		internal static void EndFrame()
		{
			wasHeld = mouseHeld;
			keysDown.Clear();
		}
	}

	/// <summary>Kept in PlayerPrefs.txt in the working folder, one key and value a line.</summary>
	public static class PlayerPrefs
	{
		const string file = "PlayerPrefs.txt";
		static Dictionary<string, string> prefs;

		static Dictionary<string, string> Prefs
		{
			get
			{
				return prefs ??= File.Exists(file) ? File.ReadAllLines(file).Select(l => l.Split('\t')).ToDictionary(p => p[0], p => p[1]) : new Dictionary<string, string>();
			}
		}

		public static int GetInt(string key, int defaultValue = 0) { return Prefs.TryGetValue(key, out string v) ? int.Parse(v) : defaultValue; }

		public static float GetFloat(string key, float defaultValue = 0) { return Prefs.TryGetValue(key, out string v) ? float.Parse(v, CultureInfo.InvariantCulture) : defaultValue; }

		public static void SetInt(string key, int value) { Set(key, value.ToString(CultureInfo.InvariantCulture)); }

		public static void SetFloat(string key, float value) { Set(key, value.ToString(CultureInfo.InvariantCulture)); }

		public static void DeleteAll()
		{
			prefs = new Dictionary<string, string>();
			File.Delete(file);
		}

		static void Set(string key, string value)
		{
			Prefs[key] = value;
			File.WriteAllLines(file, prefs.Select(p => p.Key + "\t" + p.Value));
		}
	}

	public static class Resources
	{
		/// <summary>Finds Resources/path.* beside the game, read as text.</summary>
		public static Object Load(string path)
		{
			string dir = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
			string found = Directory.Exists(dir) ? Directory.GetFiles(dir, Path.GetFileName(path) + ".*").FirstOrDefault() : null;
			return found == null ? null : new TextAsset { text = File.ReadAllText(found) };
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogError(object message) { Console.WriteLine("Error: " + message); }
	}
}
