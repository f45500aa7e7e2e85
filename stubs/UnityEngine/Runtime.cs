// Stand-in for the Unity engine (UnityEngine): Time, Input (state the host sets each frame),
// Screen, Application (scene loading through the host's scene table), PlayerPrefs (saved to a file),
// Resources (the host's asset table) and Debug.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float time { get; private set; }
		public static float deltaTime { get; private set; }
		public static float fixedTime { get; private set; }
		public static float realtimeSinceStartup { get; private set; }
		public static float timeSinceLevelLoad { get { return time - levelLoadTime; } }
		public static int frameCount { get; private set; }
		public static float timeScale = 1f;
		public static float fixedDeltaTime = 0.02f;
		public static float maximumDeltaTime = 0.3333333f;
		private static float levelLoadTime;

		internal static void Reset()
		{
			time = deltaTime = fixedTime = realtimeSinceStartup = levelLoadTime = 0f; frameCount = 0;
			timeScale = 1f; fixedDeltaTime = 0.02f; maximumDeltaTime = 0.3333333f;
		}
		/// <summary>A frame of <paramref name="real"/> seconds: deltaTime is capped, then scaled.</summary>
		internal static void Advance(float real)
		{
			realtimeSinceStartup += real;
			deltaTime = Math.Min(real, maximumDeltaTime) * timeScale;
			time += deltaTime;
			frameCount++;
		}
		internal static void FixedStep() { fixedTime += fixedDeltaTime; }
		internal static void LevelLoaded() { levelLoadTime = time; }
	}

	public enum KeyCode
	{
		None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32,
		Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
		A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
		Delete = 127, Keypad0 = 256, Keypad1, Keypad2, Keypad3, Keypad4, Keypad5, Keypad6, Keypad7, Keypad8, Keypad9,
		KeypadEnter = 271, UpArrow = 273, DownArrow, RightArrow, LeftArrow,
		LeftShift = 304, LeftControl = 306, Menu = 319,
		Mouse0 = 323, Mouse1, Mouse2
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	/// <summary>The host sets this state before each frame; the edges (down, up) last one frame.</summary>
	public static class Input
	{
		public static Vector3 mousePosition;
		public static Touch[] touches = new Touch[0];
		public static int touchCount { get { return touches.Length; } }
		public static bool[] mouseHeld = new bool[3], mouseDown = new bool[3], mouseUp = new bool[3];
		public static readonly HashSet<KeyCode> keysHeld = new HashSet<KeyCode>(), keysDown = new HashSet<KeyCode>(), keysUp = new HashSet<KeyCode>();
		public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		public static readonly HashSet<string> buttonsDown = new HashSet<string>(), buttonsUp = new HashSet<string>();

		public static bool GetMouseButton(int b) { return mouseHeld[b]; }
		public static bool GetMouseButtonDown(int b) { return mouseDown[b]; }
		public static bool GetMouseButtonUp(int b) { return mouseUp[b]; }
		public static bool GetKeyDown(KeyCode k) { return keysDown.Contains(k); }
		public static bool GetKeyUp(KeyCode k) { return keysUp.Contains(k); }
		/// <summary>
		/// An axis the host has not set reads as 0 here, and an unset button reads as false in
		/// GetButtonDown and GetButtonUp. Unity throws an ArgumentException for an axis or button
		/// not defined in its input settings.
		/// </summary>
		public static float GetAxis(string name) { float v; return axes.TryGetValue(name, out v) ? v : 0f; }
		public static bool GetButtonDown(string name) { return buttonsDown.Contains(name); }
		public static bool GetButtonUp(string name) { return buttonsUp.Contains(name); }
		public static Touch GetTouch(int i) { return touches[i]; }

		internal static void EndFrame()
		{
			for (int i = 0; i < 3; i++) mouseDown[i] = mouseUp[i] = false;
			keysDown.Clear(); keysUp.Clear(); buttonsDown.Clear(); buttonsUp.Clear();
			axes.Remove("Mouse ScrollWheel");
		}
		internal static void Reset()
		{
			EndFrame();
			mousePosition = Vector3.zero; touches = new Touch[0];
			for (int i = 0; i < 3; i++) mouseHeld[i] = false;
			keysHeld.Clear(); axes.Clear();
		}
	}

	public static class Screen
	{
		/// <summary>
		/// These are plain fields the host may overwrite, starting at 1280 by 800, unlike Unity,
		/// where width and height are read-only and follow the window or device.
		/// </summary>
		public static int width = 1280;
		public static int height = 800;
	}

	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public static class Application
	{
		public static int targetFrameRate = -1;
		public static int loadedLevel { get; private set; }
		public static string loadedLevelName { get; private set; }
		/// <summary>This machine has no network; only a test's own call (SetReachableForTest) reaches one.</summary>
		public static NetworkReachability internetReachability { get; private set; }
		internal static void SetReachableForTest(bool value) { internetReachability = value ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable; }

		/// <summary>The scene loads at the end of the frame, as in the engine.</summary>
		public static void LoadLevel(string name) { Engine.RequestLoad(name); }
		public static void LoadLevel(int index) { Engine.RequestLoad(Engine.SceneNames[index]); }
		internal static void SetLoaded(string name)
		{
			loadedLevelName = name;
			loadedLevel = Math.Max(0, Engine.SceneNames.IndexOf(name));
		}
		/// <summary>The player stops after this frame; PlayerPrefs are written first, as the engine does on quitting.</summary>
		public static void Quit() { PlayerPrefs.Save(); Engine.QuitRequested = true; }
		/// <summary>
		/// Only prints the address to the console, where Unity opens it in the browser or app the
		/// system picks.
		/// </summary>
		public static void OpenURL(string url) { Console.WriteLine("[OpenURL] " + url); }
	}

	/// <summary>A key-value store kept in a text file: Save writes it, the first read after start loads it.</summary>
	public static class PlayerPrefs
	{
		/// <summary>The file; the host may point it elsewhere (tests use a file of their own).</summary>
		public static string FilePath = Environment.GetEnvironmentVariable("CANICA_PREFS")
			?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "MarbleGame", "playerprefs.txt");
		private static Dictionary<string, string> data;
		private static string loadedFrom;

		private static Dictionary<string, string> Data()
		{
			if (data != null && loadedFrom == FilePath) return data;
			data = new Dictionary<string, string>();
			loadedFrom = FilePath;
			if (File.Exists(FilePath))
				foreach (string line in File.ReadAllLines(FilePath))
				{
					int tab = line.IndexOf('\t');
					if (tab > 0) data[Unescape(line.Substring(0, tab))] = Unescape(line.Substring(tab + 1));
				}
			return data;
		}
		private static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n"); }
		private static string Unescape(string s) { return s.Replace("\\n", "\n").Replace("\\t", "\t").Replace("\\\\", "\\"); }

		public static void Save()
		{
			string dir = Path.GetDirectoryName(Path.GetFullPath(FilePath));
			Directory.CreateDirectory(dir);
			File.WriteAllLines(FilePath, Data().Select(kv => Escape(kv.Key) + "\t" + Escape(kv.Value)));
		}
		/// <summary>Forgets what is in memory, so the next read loads the file again (a restart).</summary>
		public static void Reload() { data = null; }
		public static bool HasKey(string key) { return Data().ContainsKey(key); }
		public static void DeleteKey(string key) { Data().Remove(key); }
		public static void DeleteAll() { Data().Clear(); }
		public static void SetInt(string key, int v) { Data()[key] = v.ToString(CultureInfo.InvariantCulture); }
		public static void SetFloat(string key, float v) { Data()[key] = v.ToString("R", CultureInfo.InvariantCulture); }
		public static void SetString(string key, string v) { Data()[key] = v ?? string.Empty; }
		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int def) { string s; int v; return Data().TryGetValue(key, out s) && int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out v) ? v : def; }
		public static float GetFloat(string key) { return GetFloat(key, 0f); }
		public static float GetFloat(string key, float def) { string s; float v; return Data().TryGetValue(key, out s) && float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out v) ? v : def; }
		public static string GetString(string key) { return GetString(key, string.Empty); }
		public static string GetString(string key, string def) { string s; return Data().TryGetValue(key, out s) ? s : def; }
	}

	public static class Resources
	{
		public static Object Load(string path) { return Engine.LoadAsset(path, typeof(Object)); }
		public static Object Load(string path, Type type) { return Engine.LoadAsset(path, type); }
		public static T Load<T>(string path) where T : Object { return Engine.LoadAsset(path, typeof(T)) as T; }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogError(object message) { Console.Error.WriteLine("[error] " + message); }
	}

	public static class Gizmos
	{
		public static Color color;
		/// <summary>
		/// Draws nothing, where Unity draws a wire sphere in the Scene view.
		/// </summary>
		public static void DrawWireSphere(Vector3 center, float radius) { }
	}

	public static class RenderSettings
	{
		public static Color ambientLight = new Color(0.2f, 0.2f, 0.2f, 1f);
		public static Material skybox;
	}

	/// <summary>The on-screen keyboard: no device here, so what it holds is what the code or a test puts in.</summary>
	public enum TouchScreenKeyboardType { Default, ASCIICapable, NumbersAndPunctuation, URL, NumberPad, PhonePad, NamePhonePad, EmailAddress }
	public class TouchScreenKeyboard
	{
		public static bool hideInput;
		public string text;
		public bool active;
		public bool done;
		public TouchScreenKeyboard(string text, TouchScreenKeyboardType type, bool autocorrection, bool multiline, bool secure, bool alert, string placeholder)
		{
			this.text = text;
		}
		public static TouchScreenKeyboard Open(string text, TouchScreenKeyboardType type, bool autocorrection, bool multiline, bool secure, bool alert, string placeholder)
		{
			return new TouchScreenKeyboard(text, type, autocorrection, multiline, secure, alert, placeholder) { active = true };
		}
	}
}
