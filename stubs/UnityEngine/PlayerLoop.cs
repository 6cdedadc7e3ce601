// Stand-in for the Unity player loop (not Unity): runs frames of the scripts on the scene's active objects.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class PlayerLoop
	{
		internal class Pending
		{
			public MonoBehaviour script;
			public string name;
			public IEnumerator routine;
			public float due;
		}

		internal static List<GameObject> scene = new List<GameObject>();
		internal static List<Pending> pending = new List<Pending>();
		internal static List<(Object obj, float due)> doomed = new List<(Object, float)>();
		static HashSet<MonoBehaviour> begun = new HashSet<MonoBehaviour>();

		public static void Frame (float step) {
			Time.time += step;
			List<MonoBehaviour> scripts = Object.FindObjectsOfType<MonoBehaviour>().ToList();
			List<MonoBehaviour> fresh = scripts.Where(begun.Add).ToList();
			fresh.ForEach(s => call(s, "Awake"));
			fresh.ForEach(s => call(s, "Start"));
			foreach (MonoBehaviour s in scripts)
				if (s && s.enabled && s.gameObject.activeInHierarchy)
					call(s, "Update");
			Input.Release();
			// A call cancelled by one that ran before it in this frame stays cancelled.
			foreach (Pending p in pending.Where(p => p.due <= Time.time).ToList())
				if (pending.Remove(p) && p.script) {
					if (p.routine != null)
						resume(p.script, p.routine);
					else
						call(p.script, p.name);
				}
			foreach (var d in doomed.Where(d => d.due <= Time.time).ToList()) {
				doomed.Remove(d);
				destroy(d.obj);
			}
		}

		// Destroys every object, before the host builds a new scene.
		public static void Clear () {
			scene.ToList().ForEach(destroy);
			pending.Clear();
			doomed.Clear();
			begun.Clear();
		}

		// Clears the objects, time, prefs, input and application state.
		public static void Reset () {
			Clear();
			Time.time = 0;
			PlayerPrefs.DeleteAll();
			Input.Release();
			Application.levelToLoad = null;
			Application.openedURLs.Clear();
			Application.quitting = false;
			Application.platform = RuntimePlatform.Android;
			Screen.sleepTimeout = 0;
		}

		static void destroy (Object obj) {
			obj.destroyed = true;
			if (obj is GameObject g) {
				scene.Remove(g);
				g.transform.children.ToList().ForEach(c => destroy(c.gameObject));
				g.transform.parent = null;
			}
		}

		internal static void resume (MonoBehaviour script, IEnumerator routine) {
			if (routine.MoveNext())
				pending.Add(new Pending { script = script, routine = routine, due = Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0) });
		}

		// Calls a message by name whatever its access, as Unity does; an exception is logged and the frame goes on.
		internal static bool call (MonoBehaviour script, string name, object value = null) {
			for (System.Type t = script.GetType(); t != null; t = t.BaseType) {
				MethodInfo m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(x => x.Name == name && x.GetParameters().Length == (value == null ? 0 : 1));
				if (m == null)
					continue;
				try {
					m.Invoke(script, value == null ? null : new[] { value });
				}
				catch (TargetInvocationException e) {
					Debug.Log(e.InnerException);
				}
				return true;
			}
			return false;
		}
	}
}
