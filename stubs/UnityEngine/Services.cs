// Stand-in for the Unity engine: values, the engine's static services (time, input, screen, GUI, saved
// preferences, scene loads, resources) and components that only keep state for the scripts and tests to read.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public struct Vector2 {
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y); } }
		public static Vector2 operator -(Vector2 a, Vector2 b) { return new Vector2(a.x - b.x, a.y - b.y); }
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
	}

	public struct Rect {
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public struct Color {
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public struct Color32 {
		public byte r, g, b, a;
		public Color32(byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static implicit operator Color(Color32 c) { return new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f); }
	}

	public struct Touch {
		public Vector2 position, deltaPosition;
	}

	public enum KeyCode { Escape }

	public static class Mathf {
		public static float Max(float a, float b) { return Math.Max(a, b); }
		public static float Clamp(float value, float min, float max) { return Math.Clamp(value, min, max); }
	}

	public static class Random {
		static System.Random generator = new System.Random();
		public static int Range(int min, int max) { return generator.Next(min, max); }
	}

	public static class Debug {
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public static class Time {
		public static float time, deltaTime = 0.02f;
	}

	public static class Screen {
		public static int width = 720, height = 1280;
	}

	/// <summary>
	/// Answers what the host set for this frame; keys and touches last one frame.
	/// </summary>
	public static class Input {
		public static HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		public static Vector3 mousePosition;
		public static Touch[] touches = new Touch[0];
		public static int touchCount { get { return touches.Length; } }
		public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
		public static Touch GetTouch(int index) { return touches[index]; }
	}

	public class GUIStyle {
		public int fontSize;
	}

	public class GUISkin {
		public GUIStyle window = new GUIStyle(), button = new GUIStyle();
	}

	/// <summary>
	/// A button answers true when the host pressed its label this frame; a window calls its function at once.
	/// lastDrawn keeps the rect of the last window or texture drawn.
	/// </summary>
	public static class GUI {
		public delegate void WindowFunction(int id);
		public static int depth;
		public static GUISkin skin = new GUISkin();
		public static string pressed;
		public static Rect lastDrawn;
		public static Rect Window(int id, Rect clientRect, WindowFunction func, string text) { lastDrawn = clientRect; func(id); return clientRect; }
		public static bool Button(Rect position, string text) { return text == pressed; }
		public static void DrawTexture(Rect position, Texture image) { lastDrawn = position; }
	}

	public static class GUIUtility {
		public static int hotControl;
	}

	/// <summary>
	/// Saved values, kept in memory for the run.
	/// </summary>
	public static class PlayerPrefs {
		static Dictionary<string, object> values = new Dictionary<string, object>();
		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static int GetInt(string key) { return values.TryGetValue(key, out object v) && v is int i ? i : 0; }
		public static float GetFloat(string key) { return values.TryGetValue(key, out object v) && v is float f ? f : 0; }
		public static string GetString(string key) { return values.TryGetValue(key, out object v) && v is string s ? s : ""; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static void SetFloat(string key, float value) { values[key] = value; }
		public static void SetString(string key, string value) { values[key] = value; }
		public static void DeleteAll() { values.Clear(); }
	}

	/// <summary>
	/// A load empties the scene but for the kept objects, at the end of the frame when a script asks for it;
	/// the host then builds the new scene's objects.
	/// </summary>
	public static class Application {
		public static string loadedLevelName = "", openedURL;
		public static bool isLoadingLevel, quitted;
		static string pending;

		public static void LoadLevel(string name) {
			pending = name;
			isLoadingLevel = true;
			if (!Engine.inFrame) FinishLoad();
		}

		internal static void FinishLoad() {
			if (pending == null) return;
			foreach (GameObject g in Engine.objects.ToArray()) {
				if (!g.kept) Object.Destroy(g);
			}
			loadedLevelName = pending;
			pending = null;
		}
		public static void Quit() { quitted = true; }
		public static void OpenURL(string url) { openedURL = url; }
	}

	/// <summary>
	/// The assets the host put at a path, or else a blank placeholder named by the path, since the art is not here.
	/// </summary>
	public static class Resources {
		internal static Dictionary<string, Object> assets = new Dictionary<string, Object>();

		public static void Put(string path, Object asset) {
			if (asset is GameObject prefab) Engine.objects.Remove(prefab);
			assets[path] = asset;
		}
		public static T Load<T>(string path) where T : Object, new() {
			if (!assets.ContainsKey(path)) Put(path, new T { name = path });
			return (T)assets[path];
		}
		public static T[] FindObjectsOfTypeAll<T>() where T : Object {
			return Engine.objects.OfType<T>().ToArray();
		}
	}

	public class AudioClip : Object { }
	public class Sprite : Object { }
	public class Texture : Object { }
	public class Texture2D : Texture { }

	public class AudioSource : Behaviour {
		public AudioClip clip, lastOneShot;
		public bool isPlaying;
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
		public void PlayOneShot(AudioClip clip, float volumeScale = 1) { lastOneShot = clip; }
	}

	public static class AudioListener {
		public static float volume = 1;
	}

	public class Animator : Behaviour {
		public string state;
		public void Play(string stateName) { state = stateName; }
	}

	public class Renderer : Behaviour {
		public int sortingOrder;
		public string sortingLayerName;
	}

	public class SpriteRenderer : Renderer {
		public Sprite sprite;
		public Color color = new Color(1, 1, 1, 1);
	}

	public class MeshRenderer : Renderer { }

	public class TextMesh : Component {
		public string text = "";
	}

	public class GUIText : Behaviour {
		public string text = "";
	}

	public class GUITexture : Behaviour {
		public Texture texture;
		public Color color = new Color(.5f, .5f, .5f, .5f);
		public Rect pixelInset;
	}

	public class Camera : Behaviour {
		public Rect rect = new Rect(0, 0, 1, 1);
		public bool isOrthoGraphic;
		public float orthographicSize = 5, fieldOfView = 60;
	}

	public class BoxCollider2D : Behaviour { }

	public class ParticleSystem : Component { }
}
