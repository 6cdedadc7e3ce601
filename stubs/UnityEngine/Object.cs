// Stand-in for the Unity engine (not Unity): the object model that the game's scripts call, run by PlayerLoop.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		internal virtual bool alive { get { return !destroyed; } }

		public static implicit operator bool (Object o) { return !ReferenceEquals(o, null) && o.alive; }

		// Copies a GameObject and its components as "name(Clone)".
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			// Only a GameObject can be copied, and its child objects are not, unlike Unity, which
			// also clones a component's object and its whole hierarchy.
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject(source.name + "(Clone)");
			copy.tag = source.tag;
			copy.SetActive(source.activeSelf);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (Component c in source.components) {
				Component made = (Component)c.MemberwiseClone();
				made.gameObject = copy;
				copy.components.Add(made);
			}
			return copy;
		}

		// Gone at the end of the frame, or t seconds later.
		public static void Destroy (Object obj, float t = 0f) {
			PlayerLoop.doomed.Add((obj, Time.time + t));
		}

		public static T[] FindObjectsOfType<T> () where T : Object {
			return PlayerLoop.scene.Where(g => g.activeInHierarchy).SelectMany(g => g.components.Cast<Object>().Prepend(g)).OfType<T>().ToArray();
		}

		public static T FindObjectOfType<T> () where T : Object {
			return FindObjectsOfType<T>().FirstOrDefault();
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component>();

		public GameObject (string name) {
			this.name = name;
			transform = new Transform { gameObject = this };
			PlayerLoop.scene.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get; private set; } = true;
		public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive (bool value) { activeSelf = value; }

		/// <summary>
		/// The Transform is kept outside the components list, so GetComponent&lt;Transform&gt;()
		/// gives null here, unlike Unity.
		/// </summary>
		public T GetComponent<T> () { return components.OfType<T>().FirstOrDefault(); }

		public T AddComponent<T> () where T : Component, new() {
			T c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		// Calls the named method, whatever its access, on each script of this object.
		public void SendMessage (string methodName, object value = null) {
			if (!components.OfType<MonoBehaviour>().ToList().Select(m => PlayerLoop.call(m, methodName, value)).ToList().Contains(true))
				Debug.Log("SendMessage " + methodName + " has no receiver!");
		}

		/// <summary>
		/// Matches the bare name only; Unity also takes a path with slashes.
		/// </summary>
		public static GameObject Find (string name) {
			return FindObjectsOfType<GameObject>().FirstOrDefault(g => g.name == name);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		internal override bool alive { get { return !destroyed && gameObject; } }

		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T> () { return gameObject.GetComponent<T>(); }
	}

	public class Transform : Component
	{
		/// <summary>
		/// A world position that does not follow the parent, unlike Unity, where moving a parent
		/// moves its children.
		/// </summary>
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		Transform parentTransform;
		internal List<Transform> children = new List<Transform>();

		public Transform parent {
			get { return parentTransform; }
			set {
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}

		public int childCount { get { return children.Count; } }
		public Vector3 forward { get { return rotation * Vector3.forward; } }

		public void LookAt (Transform target) { rotation = Quaternion.LookRotation(target.position - position); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public void StartCoroutine (IEnumerator routine) { PlayerLoop.resume(this, routine); }

		public void Invoke (string methodName, float time) {
			PlayerLoop.pending.Add(new PlayerLoop.Pending { script = this, name = methodName, due = Time.time + time });
		}

		public void CancelInvoke (string methodName) {
			PlayerLoop.pending.RemoveAll(p => p.script == this && p.name == methodName);
		}

		public static void print (object message) { Debug.Log(message); }
	}
}
