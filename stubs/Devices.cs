// Engine stand-in for Unity's devices and services: Input (fed by the host), Screen, Microphone
// (plays back the samples the host gives it), Application (records the level and address asked
// for), PlayerPrefs (a store for the run of the process), Time, Debug and the render settings.
// Nothing here talks to real hardware. Not Unity.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime { get { return StandIn.Loop.Step * timeScale; } }
	}

	public static class Debug
	{
		public static void Log(object message) { StandIn.Loop.Logged.Add(Convert.ToString(message)); }
		public static void LogError(object message) { StandIn.Loop.Logged.Add(Convert.ToString(message)); }
		public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
	}

	public struct Touch
	{
		public Vector2 deltaPosition;
	}

	public class Gyroscope
	{
		public bool enabled;
		public Quaternion attitude = Quaternion.identity;
		public Vector3 gravity = new Vector3(0, 0, -1);
		public Vector3 rotationRate;
		public Vector3 userAcceleration;
	}

	public class Compass { public bool enabled; }

	// What the host's devices report this frame; the host sets these fields.
	public static class Input
	{
		public static Vector3 mousePosition;
		public static Vector3 acceleration;
		public static Gyroscope gyro = new Gyroscope();
		public static Compass compass = new Compass();
		public static readonly List<Touch> touches = new List<Touch>();
		public static readonly HashSet<string> keys = new HashSet<string>();
		public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		static bool mouse, mouseDown, mouseUp;

		public static int touchCount { get { return touches.Count; } }
		public static Touch GetTouch(int index) { return touches[index]; }
		public static bool GetKey(string name) { return keys.Contains(name); }
		public static float GetAxis(string axisName) { return axes.TryGetValue(axisName, out float v) ? v : 0; }
		public static bool GetMouseButton(int button) { return button == 0 && mouse; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && mouseUp; }

		// The host presses or releases the left button; down and up last one frame.
		public static void Press(Vector3 position) { mousePosition = position; mouse = true; mouseDown = true; }
		public static void Release() { mouse = false; mouseUp = true; }

		internal static void EndFrame() { mouseDown = false; mouseUp = false; }
		internal static void Reset()
		{
			mousePosition = acceleration = Vector3.zero;
			gyro = new Gyroscope(); compass = new Compass();
			touches.Clear(); keys.Clear(); axes.Clear();
			mouse = mouseDown = mouseUp = false;
		}
	}

	public enum ScreenOrientation { Portrait = 1, LandscapeLeft = 3 }

	public static class Screen
	{
		public static int width = 1280, height = 720;
		public static ScreenOrientation orientation;
		public static int sleepTimeout;
	}

	public static class QualitySettings { public static int vSyncCount = 1; }

	public static class RenderSettings
	{
		public static Color ambientLight, fogColor;
		public static float fogDensity, fogStartDistance, fogEndDistance;
	}

	public enum SystemLanguage { English = 10, Russian = 30 }
	public enum ThreadPriority { Low = 0, BelowNormal = 1, Normal = 2, High = 4 }

	public static class Application
	{
		public static SystemLanguage systemLanguage = SystemLanguage.English;
		public static ThreadPriority backgroundLoadingPriority = ThreadPriority.Normal;
		// The last level and address the game asked for: the host builds that scene itself.
		public static string loadedLevel;
		public static string openedURL;

		[Obsolete] public static void LoadLevel(string name) { loadedLevel = name; }
		[Obsolete] public static AsyncOperation LoadLevelAsync(string name) { loadedLevel = name; return new AsyncOperation(); }
		public static void OpenURL(string url) { openedURL = url; }
	}

	public class AsyncOperation
	{
		public bool isDone { get { return true; } }
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class Coroutine
	{
		internal readonly object routine;
		internal Coroutine(object routine) { this.routine = routine; }
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		public static int GetInt(string key) { return values.TryGetValue(key, out var v) && v is int i ? i : 0; }
		public static float GetFloat(string key) { return GetFloat(key, 0); }
		public static float GetFloat(string key, float defaultValue) { return values.TryGetValue(key, out var v) && v is float f ? f : defaultValue; }
		public static string GetString(string key) { return values.TryGetValue(key, out var v) && v is string s ? s : ""; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static void SetFloat(string key, float value) { values[key] = value; }
		public static void SetString(string key, string value) { values[key] = value; }
		internal static void Clear() { values.Clear(); }
		public static void Save() { }
	}

	// Plays back what the host puts in `samples` as the recording of every device it lists.
	public static class Microphone
	{
		public static string[] devices = new string[0];
		public static float[] samples = new float[0];
		static readonly HashSet<string> recording = new HashSet<string>();

		public static AudioClip Start(string deviceName, bool loop, int lengthSec, int frequency)
		{
			recording.Add(deviceName ?? "");
			return new AudioClip { name = "Microphone", microphone = true };
		}
		public static void End(string deviceName) { recording.Remove(deviceName ?? ""); }
		public static bool IsRecording(string deviceName) { return recording.Contains(deviceName ?? ""); }
		public static int GetPosition(string deviceName) { return IsRecording(deviceName) ? Math.Max(1, samples.Length) : 0; }
		public static void GetDeviceCaps(string deviceName, out int minFreq, out int maxFreq) { minFreq = 0; maxFreq = 0; }
	}
}

// One script imports this namespace and uses nothing of it; a namespace needs a type to exist.
namespace UnityEngine.SceneManagement { public static class SceneManager { } }

namespace UnityEngine
{
	public class TextAsset : Object
	{
		public string text = "";
	}

	// Reads the game's text resources from the Resources folder shipped beside the build.
	public static class Resources
	{
		public static Object Load(string path)
		{
			string file = System.IO.Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt");
			return System.IO.File.Exists(file) ? new TextAsset { name = path, text = System.IO.File.ReadAllText(file) } : null;
		}
	}
}
