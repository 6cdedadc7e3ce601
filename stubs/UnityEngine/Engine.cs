// Stand-in for the Unity engine (not Unity): time, physics, rendering, sound, prefs, application and input,
// with only the members that the game's scripts call and what a host needs to drive them.
using System;
using System.Collections.Generic;
using N = System.Numerics;

namespace UnityEngine
{
	public static class Time
	{
		public static float time { get; internal set; }
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;

		// One 0.02 s physics step of a force in Unity's default force mode, on a mass of 1.
		public void AddForce (Vector3 force) { velocity = velocity + force * 0.02f; }
	}

	// A sphere of the given radius round its object.
	public class Collider : Component
	{
		public float radius = 0.5f;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material sharedMaterial;
	}

	public class MeshRenderer : Renderer { }

	public class Material : Object
	{
		Dictionary<string, Vector4> vectors = new Dictionary<string, Vector4>();
		Dictionary<string, float> floats = new Dictionary<string, float>();

		public Vector4 GetVector (string name) { vectors.TryGetValue(name, out Vector4 v); return v; }
		public void SetVector (string name, Vector4 value) { vectors[name] = value; }
		public float GetFloat (string name) { floats.TryGetValue(name, out float f); return f; }
		public void SetFloat (string name, float value) { floats[name] = value; }
	}

	public struct RaycastHit
	{
		public Collider collider;
		public float distance;
	}

	public static class Physics
	{
		// The nearest active collider that the ray enters within maxDistance; a ray that starts inside one misses it.
		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance) {
			hitInfo = new RaycastHit { distance = maxDistance };
			N.Vector3 d = N.Vector3.Normalize(direction);
			foreach (Collider c in Object.FindObjectsOfType<Collider>()) {
				N.Vector3 m = (N.Vector3)origin - (N.Vector3)c.transform.position;
				float b = N.Vector3.Dot(m, d), q = m.LengthSquared() - c.radius * c.radius;
				if (q <= 0 || b > 0 || b * b < q)
					continue;
				float t = -b - MathF.Sqrt(b * b - q);
				if (t <= hitInfo.distance)
					hitInfo = new RaycastHit { collider = c, distance = t };
			}
			return hitInfo.collider != null;
		}
	}

	public class AudioClip : Object { }

	public class AudioSource : Component
	{
		public float volume = 1f;
		public bool isPlaying;
		public int oneShots;

		public void Play () { isPlaying = true; }
		public void PlayOneShot (AudioClip clip) { oneShots++; }
	}

	// Kept in memory; an unset key reads 0.
	public static class PlayerPrefs
	{
		static Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt (string key) { ints.TryGetValue(key, out int v); return v; }
		public static void SetInt (string key, int value) { ints[key] = value; }
		public static void DeleteAll () { ints.Clear(); }
	}

	public enum RuntimePlatform { LinuxPlayer, Android }

	public static class Application
	{
		// Android, the game's target.
		public static RuntimePlatform platform = RuntimePlatform.Android;
		// The scene that the host builds after this frame.
		public static string levelToLoad;
		public static List<string> openedURLs = new List<string>();
		public static bool quitting;

		public static void LoadLevel (string name) { Debug.Log("LoadLevel " + name); levelToLoad = name; }
		public static void OpenURL (string url) { Debug.Log("OpenURL " + url); openedURLs.Add(url); }
		public static void Quit () { Debug.Log("Quit"); quitting = true; }
	}

	public enum KeyCode { None, Space, Escape }

	public static class Input
	{
		static HashSet<KeyCode> held = new HashSet<KeyCode>();

		// The host holds the key down for the next frame.
		public static void Press (KeyCode key) { held.Add(key); }
		internal static void Release () { held.Clear(); }
		public static bool GetKey (KeyCode key) { return held.Contains(key); }
		public static bool GetKeyDown (KeyCode key) { return held.Contains(key); }
	}

	public static class Debug
	{
		public static void Log (object message) { Console.WriteLine(message); }
		public static void DrawRay (Vector3 start, Vector3 dir, Color color) { Log("DrawRay " + start + " " + dir); }
	}

	public static class Screen
	{
		public static int sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public class HideInInspector : Attribute { }

	public class ExecuteInEditMode : Attribute { }
}

namespace UnityEngine.UI { }

namespace UnityEngine.SceneManagement { }
