// Stand-in for the Unity engine's object model (Object, GameObject, Component, Transform, Behaviour,
// MonoBehaviour): only the members the game's scripts call, plus those marked host, which the
// example program and the tests use in the editor's place.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		public static implicit operator bool (Object obj)
		{
			return !ReferenceEquals (obj, null) && !obj.destroyed;
		}

		/// <summary>
		/// Copies the object with its components and children; fields that point inside the
		/// original are pointed at the copy. The copy runs from the next frame.
		/// </summary>
		public static GameObject Instantiate (GameObject original, Vector3 position, Quaternion rotation)
		{
			var copies = new Dictionary<Object, Object> ();
			GameObject copy = Copy (original, copies);
			copy.name = original.name + "(Clone)";
			copy.transform.position = position;
			foreach (Object made in copies.Values) {
				for (System.Type type = made.GetType (); made is MonoBehaviour && type != typeof (MonoBehaviour); type = type.BaseType) {
					foreach (FieldInfo field in type.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
						if (field.GetValue (made) is Object target && copies.TryGetValue (target, out Object mapped))
							field.SetValue (made, mapped);
					}
				}
			}
			return copy;
		}

		static GameObject Copy (GameObject original, Dictionary<Object, Object> copies)
		{
			var copy = new GameObject (original.name) { tag = original.tag };
			copy.SetActive (original.activeSelf);
			copy.transform.localPosition = original.transform.localPosition;
			copy.transform.localEulerAngles = original.transform.localEulerAngles;
			copies [original] = copy;
			copies [original.transform] = copy.transform;
			foreach (Component component in original.components.Skip (1)) {
				var clone = (Component)component.MemberwiseClone ();
				clone.gameObject = copy;
				if (clone is MonoBehaviour behaviour)
					behaviour.started = false;
				copy.components.Add (clone);
				copies [component] = clone;
			}
			foreach (Transform child in original.transform.children)
				Copy (child.gameObject, copies).transform.SetParent (copy.transform);
			return copy;
		}

		/// <summary>Removes the object, with its children, at the end of the frame in which t seconds have passed.</summary>
		public static void Destroy (Object obj, float t = 0f)
		{
			PlayerLoop.destroys.Add ((obj, Time.time + t));
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		public string tag = "Untagged";

		public GameObject (string name) // host
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			PlayerLoop.scene.Add (this);
		}

		public Transform transform { get; }
		public GameObject gameObject => this;
		public bool activeSelf { get; private set; } = true;
		public bool activeInHierarchy => activeSelf && (transform.parent is null || transform.parent.gameObject.activeInHierarchy);

		public bool active {
			get { return activeSelf; }
			set { SetActive (value); }
		}

		public void SetActive (bool value)
		{
			activeSelf = value;
		}

		public T AddComponent<T> () where T : Component, new() // host
		{
			var component = new T { gameObject = this };
			components.Add (component);
			return component;
		}

		public T GetComponent<T> ()
		{
			return components.OfType<T> ().FirstOrDefault ();
		}

		public T[] GetComponents<T> () // host
		{
			return components.OfType<T> ().ToArray ();
		}

		/// <summary>Finds an active object by its path of names from the root, such as "PlayerCar/CarLane".</summary>
		public static GameObject Find (string path)
		{
			GameObject found = null;
			IEnumerable<GameObject> level = PlayerLoop.scene.Where (o => o.transform.parent is null);
			foreach (string part in path.Split ('/')) {
				found = level.FirstOrDefault (o => o.name == part && o.activeSelf);
				if (found is null)
					return null;
				level = found.transform.children.Select (c => c.gameObject);
			}
			return found;
		}

		/// <summary>Calls the named method, whatever its access, on each component that has it.</summary>
		public void SendMessage (string methodName, object value) // host
		{
			foreach (Component component in components.ToList ())
				PlayerLoop.Call (component, methodName, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;

		public override string name {
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public T GetComponent<T> ()
		{
			return gameObject.GetComponent<T> ();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void Invoke (string methodName, float time)
		{
			PlayerLoop.invokes.Add ((this, methodName, Time.time + time));
		}

		public static void print (object message)
		{
			Debug.Log (message);
		}
	}

	/// <summary>Position without rotation or scale: the parent's position plus localPosition.</summary>
	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform> ();
		Transform parentTransform;

		public Vector3 localPosition { get; set; }
		public Vector3 localEulerAngles { get; set; }
		public int childCount => children.Count;

		public Vector3 position {
			get { return parentTransform is null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform is null ? value : value - parentTransform.position; }
		}

		public Transform parent { // host
			get { return parentTransform; }
			set { SetParent (value); }
		}

		public void SetParent (Transform newParent) // host
		{
			parentTransform?.children.Remove (this);
			parentTransform = newParent;
			newParent?.children.Add (this);
		}

		public Transform GetChild (int index)
		{
			return children [index];
		}

		public void Rotate (float xAngle, float yAngle, float zAngle)
		{
			localEulerAngles += new Vector3 (xAngle, yAngle, zAngle);
		}
	}
}
