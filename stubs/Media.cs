// Engine stand-in for what Unity draws and plays: animators, sounds, particles, renderers,
// materials and text keep their state and nothing renders or plays; an animator follows the
// controller the scene gives it; IMGUI answers from Input.
// Not Unity.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public struct AnimatorStateInfo
	{
		internal string state;
		public float normalizedTime;
		public bool IsName(string name) { return state == name; }
	}

	public enum AnimatorUpdateMode { Normal, AnimatePhysics, UnscaledTime }

	public class Animator : Behaviour
	{
		public float speed = 1;
		public AnimatorUpdateMode updateMode;
		internal string state = "";
		internal float stateTime;
		internal readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
		readonly Dictionary<string, string> next = new Dictionary<string, string>();

		public void Play(string stateName) { state = stateName; stateTime = 0; }
		// The animator controller that the scene gives (the host's member, not Unity's): the state
		// it starts in, then pairs of a state and the state it goes on to once its clip ends.
		public void Controller(string start, params string[] fromTo)
		{
			Play(start);
			for (int i = 0; i + 1 < fromTo.Length; i += 2) next[fromTo[i]] = fromTo[i + 1];
		}
		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
		{
			// A state counts one unit of normalized time a second (at speed 1), as a one second clip.
			return new AnimatorStateInfo { state = state, normalizedTime = stateTime };
		}
		public void SetBool(string name, bool value) { parameters[name] = value; }
		public void SetFloat(string name, float value) { parameters[name] = value; }
		internal void Advance(float dt)
		{
			if (!enabledValue) return;
			stateTime += (updateMode == AnimatorUpdateMode.UnscaledTime ? StandIn.Loop.Step : dt) * speed;
			if (stateTime >= 1 && next.TryGetValue(state, out var to)) Play(to);
		}
	}

	public class AudioClip : Object
	{
		public float length = 1;
		internal bool microphone;
		// A microphone clip holds what the microphone stand-in recorded, from offsetSamples on.
		public bool GetData(float[] data, int offsetSamples)
		{
			var from = microphone ? Microphone.samples : new float[0];
			for (int i = 0; i < data.Length; i++) data[i] = offsetSamples + i < from.Length ? from[offsetSamples + i] : 0;
			return true;
		}
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public float pitch = 1;
		public bool mute;
		public bool loop;
		internal bool playing;
		internal float playTime;
		public bool isPlaying { get { return playing; } }
		public void Play() { playing = clip != null; playTime = 0; }
		public void Stop() { playing = false; }
		// A clip that is not looped ends after its length (faster at a higher pitch).
		internal void Advance(float dt)
		{
			if (!playing) return;
			playTime += dt * Math.Abs(pitch);
			if (!loop && playTime >= clip.length) playing = false;
		}
	}

	public class AudioLowPassFilter : Behaviour
	{
		public float cutoffFrequency = 5000;
	}

	public class ParticleSystem : Component
	{
		internal bool playing;
		public bool isPlaying { get { return playing; } }
		public void Play() { playing = true; }
		public void Stop() { playing = false; }
	}

	public class Texture : Object { }
	public class Texture2D : Texture { }

	public class Material : Object
	{
		public Color color = Color.white;
		public Material() { }
		internal readonly Dictionary<string, object> properties = new Dictionary<string, object>();
		public void SetColor(string name, Color value) { properties[name] = value; }
		public Color GetColor(string name) { return properties.TryGetValue(name, out var v) ? (Color)v : Color.white; }
		public void SetFloat(string name, float value) { properties[name] = value; }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public int lightmapIndex = -1;
		// Nothing is drawn: an enabled renderer on an active object counts as seen.
		public bool isVisible { get { return enabled && gameObject.activeInHierarchy; } }
		Material materialValue = new Material();
		public Material material { get { return materialValue; } set { materialValue = value; } }
	}

	public class MeshRenderer : Renderer { }

	public class LineRenderer : Renderer
	{
		internal readonly Dictionary<int, Vector3> positions = new Dictionary<int, Vector3>();
		public void SetPosition(int index, Vector3 position) { positions[index] = position; }
	}

	public class TextMesh : Component
	{
		public string text = "";
		public Color color = Color.white;
	}

	public enum EventType { Repaint = 7 }

	public class Event
	{
		public EventType type = EventType.Repaint;
		public static Event current { get; } = new Event();
	}

	public class GUIStyle
	{
		public static GUIStyle none { get; } = new GUIStyle();
	}

	public static class Graphics
	{
		public static void DrawTexture(Rect screenRect, Texture texture) { }
	}

	// IMGUI: a control answers from the mouse (GUI y counts from the top of the screen); labels
	// keep what was drawn, for the host to read.
	public static class GUI
	{
		public static readonly List<string> labels = new List<string>();

		static bool Inside(Rect r)
		{
			var p = new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y);
			return r.Contains(p);
		}
		public static bool Button(Rect position, string text) { return Input.GetMouseButtonDown(0) && Inside(position); }
		public static bool RepeatButton(Rect position, string text, GUIStyle style) { return Input.GetMouseButton(0) && Inside(position); }
		public static bool Toggle(Rect position, bool value, string text) { return Button(position, text) ? !value : value; }
		public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue)
		{
			if (!Input.GetMouseButton(0) || !Inside(position)) return value;
			return leftValue + (Input.mousePosition.x - position.x) / position.width * (rightValue - leftValue);
		}
		public static void Label(Rect position, string text) { labels.Add(text); }
	}
}
