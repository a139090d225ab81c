// Stand-in for the Unity engine (UnityEngine.dll): time, logging, prefs, assets, audio, input and physics.
// A plain replacement so that the game's scripts run outside the engine; nothing is rendered or heard.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		public static float time;
		public static float deltaTime = 1f / 60f;
		public static float timeScale = 1f;
		public static float realtimeSinceStartup;
		public static float maximumDeltaTime = 1f / 3f;
	}

	public static class Debug
	{
		public static void Log(object message) { System.Console.WriteLine(message); }
		public static void LogWarning(object message) { System.Console.WriteLine("Warning: " + message); }
		public static void LogError(object message) { System.Console.WriteLine("Error: " + message); }
	}

	/// <summary>Values kept for the life of the process.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> s_values = new Dictionary<string, object>();
		public static bool HasKey(string key) { return s_values.ContainsKey(key); }
		public static int GetInt(string key, int defaultValue = 0) { return s_values.TryGetValue(key, out object v) ? (int)v : defaultValue; }
		public static float GetFloat(string key, float defaultValue = 0f) { return s_values.TryGetValue(key, out object v) ? (float)v : defaultValue; }
		public static void SetInt(string key, int value) { s_values[key] = value; }
		public static void SetFloat(string key, float value) { s_values[key] = value; }
		public static void DeleteAll() { s_values.Clear(); }
	}

	public class TextAsset : Object
	{
		public string text;
	}

	public class AudioClip : Object
	{
	}

	/// <summary>Reads the files shipped under Resources/ beside the program, and the prefabs that the host registers.</summary>
	public static class Resources
	{
		static readonly Dictionary<string, Object> s_prefabs = new Dictionary<string, Object>();
		static readonly Dictionary<string, Object> s_loaded = new Dictionary<string, Object>();

		public static void RegisterPrefab(string path, Func<GameObject> build) { s_prefabs[path] = new GameObject(path, build); }

		public static Object Load(string path)
		{
			if (s_prefabs.TryGetValue(path, out Object prefab)) return prefab;
			if (s_loaded.TryGetValue(path, out Object loaded)) return loaded;
			string dir = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path) ?? string.Empty);
			string[] files = Directory.Exists(dir) ? Directory.GetFiles(dir, Path.GetFileName(path) + ".*") : new string[0];
			if (files.Length == 0) return null;
			// Only the first file that matches the name is read; a .wav file becomes an AudioClip
			// with no sound data, and any other file becomes a TextAsset holding its text.
			Object asset = files[0].EndsWith(".wav") ? new AudioClip() : (Object)new TextAsset { text = File.ReadAllText(files[0]) };
			asset.name = Path.GetFileName(path);
			return s_loaded[path] = asset;
		}

		public static void UnloadUnusedAssets() { s_loaded.Clear(); }
	}

	public enum AudioRolloffMode { Logarithmic, Linear, Custom }

	/// <summary>Keeps its settings and what it plays; each clip that starts is printed.</summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		public float pitch = 1f;
		public bool mute;
		public bool loop;
		public bool playOnAwake = true;
		public int priority = 128;
		public float maxDistance = 500f;
		public AudioRolloffMode rolloffMode;
		public bool isPlaying { get; private set; }

		static void Print(AudioClip clip) { Debug.Log("[sound] " + clip.name); }

		public void Play()
		{
			isPlaying = clip != null;
			if (isPlaying) Print(clip);
		}

		/// <summary>
		/// The delay is ignored and the clip starts at once, unlike Unity, which waits the given
		/// number of seconds.
		/// </summary>
		public void PlayDelayed(float delay) { Play(); }
		public void Stop() { isPlaying = false; }
		public void PlayOneShot(AudioClip oneShot, float volumeScale = 1f) { if (oneShot != null) Print(oneShot); }
		public static void PlayClipAtPoint(AudioClip oneShot, Vector3 position, float volumeScale = 1f) { if (oneShot != null) Print(oneShot); }
	}

	public class Animation : Behaviour
	{
		string m_playing;
		/// <summary>
		/// Play always returns true, and IsPlaying stays true until another name is played, unlike
		/// Unity, where a clip stops playing when it ends.
		/// </summary>
		public bool Play(string animationName) { m_playing = animationName; return true; }
		public bool IsPlaying(string animationName) { return m_playing == animationName; }
	}

	public class Material : Object
	{
		readonly Dictionary<string, float> m_floats = new Dictionary<string, float>();
		public void SetFloat(string propertyName, float value) { m_floats[propertyName] = value; }
		public float GetFloat(string propertyName) { return m_floats.TryGetValue(propertyName, out float v) ? v : 0f; }
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;
	}

	public class Camera : Behaviour
	{
		public static Camera main;
		public float orthographicSize = 160f;
		public int pixelWidth = 480;
		public int pixelHeight = 320;

		/// <summary>An orthographic camera's ray: straight ahead from the world point under the screen point.</summary>
		public Ray ScreenPointToRay(Vector3 position)
		{
			// Handles orthographic cameras only and ignores the camera's rotation; Unity's ray
			// also handles perspective cameras.
			float unitsPerPixel = 2f * orthographicSize / pixelHeight;
			Vector3 p = transform.position;
			return new Ray(new Vector3(p.x + (position.x - pixelWidth / 2f) * unitsPerPixel, p.y + (position.y - pixelHeight / 2f) * unitsPerPixel, p.z), new Vector3(0, 0, 1));
		}
	}

	public struct Ray
	{
		public Vector3 origin;
		public Vector3 direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit
	{
		public Collider collider;
		public Vector3 point;
		public float distance;
	}

	public static class Physics
	{
		/// <summary>The nearest enabled box collider on an active object in front of a ray along +z.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit();
			foreach (GameObject go in GameObject.s_all)
				foreach (BoxCollider box in go.GetComponents<BoxCollider>())
				{
					Vector3 c = go.transform.position + box.center;
					float front = c.z - box.size.z / 2f;
					// The ray's direction is never read, so every ray is cast along +z, and only
					// box colliders are tested; Unity follows the direction and checks every
					// collider shape.
					if (!box.enabled || !go.activeInHierarchy || front < ray.origin.z
						|| Math.Abs(ray.origin.x - c.x) > box.size.x / 2f || Math.Abs(ray.origin.y - c.y) > box.size.y / 2f)
						continue;
					if (hitInfo.collider == null || front - ray.origin.z < hitInfo.distance)
						hitInfo = new RaycastHit { collider = box, point = new Vector3(ray.origin.x, ray.origin.y, front), distance = front - ray.origin.z };
				}
			return hitInfo.collider != null;
		}
	}

	/// <summary>The mouse state, set by the host.</summary>
	public static class Input
	{
		public static Vector3 mousePosition;
		static bool s_held, s_released;
		public static bool GetMouseButton(int button) { return button == 0 && s_held; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && s_released; }
		/// <summary>
		/// Only the left button (0) exists, and the up state lasts until the host's next call
		/// rather than for one frame as in Unity.
		/// </summary>
		public static void SetMouseButton(bool held) { s_released = s_held && !held; s_held = held; }
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public TouchPhase phase { get; set; }
		public int fingerId { get; set; }
		public Vector2 position { get; set; }
		public Vector2 deltaPosition { get; set; }
		public float deltaTime { get; set; }
	}

	public static class Gizmos
	{
		public static Color color = Color.white;
		public static readonly List<(Color color, Vector3 center, Vector3 size)> drawnWireCubes = new List<(Color, Vector3, Vector3)>();
		public static void DrawWireCube(Vector3 center, Vector3 size) { drawnWireCubes.Add((color, center, size)); }
	}

	public static class Random
	{
		static readonly System.Random s_random = new System.Random();
		public static int Range(int min, int max) { return s_random.Next(min, max); }
	}

	public static class Mathf
	{
		public static float Min(float a, float b) { return Math.Min(a, b); }
		public static float Round(float f) { return (float)Math.Round(f); }
		public static float Lerp(float a, float b, float t) { return a + (b - a) * Math.Clamp(t, 0f, 1f); }
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1})", x, y); }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 one { get { return new Vector3(1, 1, 1); } }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z); }
	}

	public struct Quaternion
	{
		public static Quaternion identity { get { return new Quaternion(); } }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a = 1f) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color white { get { return new Color(1, 1, 1); } }
		public static Color gray { get { return new Color(0.5f, 0.5f, 0.5f); } }
		public static Color red { get { return new Color(1, 0, 0); } }
		public static Color green { get { return new Color(0, 1, 0); } }
		public static Color blue { get { return new Color(0, 0, 1); } }
		public static Color cyan { get { return new Color(0, 1, 1); } }
		public static Color yellow { get { return new Color(1, 0.92f, 0.016f); } }
	}
}
