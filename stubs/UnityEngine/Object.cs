// Stand-in for the Unity engine (not Unity's code): objects, components and behaviours, as state only.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		// `if (!obj)` is true for null or destroyed objects, as in Unity.
		public static implicit operator bool (Object o)
		{
			return o != null && !o.destroyed;
		}

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			// Unity's Instantiate accepts any Object and clones the whole hierarchy, children
			// included. This stub takes only a GameObject and copies its components without any
			// child objects.
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject (source.name + "(Clone)");
			copy.tag = source.tag;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (Component c in source.components) {
				if (c is Transform)
					continue;
				Component clone = (Component)c.MemberwiseClone ();
				if (clone is MonoBehaviour b)
					b.ResetState ();
				copy.Attach (clone);
			}
			return copy;
		}

		public static void Destroy (Object obj, float t = 0)
		{
			SceneManager.destroys.Add ((obj, SceneManager.clock + t));
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component> ();
		bool active = true;

		public GameObject (string name)
		{
			this.name = name;
			transform = new Transform ();
			components.Add (transform);
			transform.gameObject = this;
			SceneManager.objects.Add (this);
		}

		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy {
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value)
		{
			// Unity's SetActive also runs OnEnable or OnDisable on the scripts; this stub only
			// sets the flag.
			active = value;
		}

		public T GetComponent<T> ()
		{
			foreach (Component c in components)
				if (c is T t)
					return t;
			return default (T);
		}

		public T[] GetComponents<T> ()
		{
			List<T> found = new List<T> ();
			foreach (Component c in components)
				if (c is T t)
					found.Add (t);
			return found.ToArray ();
		}

		// By class name, exact and case-sensitive; null when absent.
		public Component GetComponent (string type)
		{
			foreach (Component c in components)
				if (c.GetType ().Name == type)
					return c;
			return null;
		}

		public T AddComponent<T> () where T : Component
		{
			return (T)AddComponent (typeof (T));
		}

		public Component AddComponent (Type type)
		{
			foreach (RequireComponent r in type.GetCustomAttributes (typeof (RequireComponent), true))
				if (GetComponent (r.type.Name) == null)
					AddComponent (r.type);
			Component c = (Component)Activator.CreateInstance (type);
			Attach (c);
			return c;
		}

		internal void Attach (Component c)
		{
			c.gameObject = this;
			components.Add (c);
			if (c is MonoBehaviour)
				SceneManager.Call (c, "Awake", null, false);
		}

		public void SendMessage (string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			bool received = false;
			foreach (Component c in components.ToArray ())
				if (c is MonoBehaviour && SceneManager.Call (c, methodName, value, true))
					received = true;
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.Log ("SendMessage " + methodName + " has no receiver!");
		}

		public void SendMessage (string methodName, SendMessageOptions options)
		{
			SendMessage (methodName, null, options);
		}

		public static GameObject FindGameObjectWithTag (string tag)
		{
			foreach (GameObject o in SceneManager.objects)
				if (o.tag == tag && o.activeInHierarchy)
					return o;
			return null;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }

		public string tag {
			get { return gameObject.tag; }
			set { gameObject.tag = value; }
		}

		public T GetComponent<T> ()
		{
			return gameObject.GetComponent<T> ();
		}

		public T[] GetComponents<T> ()
		{
			return gameObject.GetComponents<T> ();
		}

		public Component GetComponent (string type)
		{
			return gameObject.GetComponent (type);
		}

		public void SendMessage (string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			gameObject.SendMessage (methodName, value, options);
		}

		public void SendMessage (string methodName, SendMessageOptions options)
		{
			gameObject.SendMessage (methodName, null, options);
		}
	}

	public class Transform : Component, IEnumerable
	{
		/// <summary>
		/// In Unity a child's position follows its parent. Here each position is stored on its own,
		/// so moving a parent leaves its children in place.
		/// </summary>
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		Transform parentTransform;
		readonly List<Transform> children = new List<Transform> ();

		// Set by the host when it builds a scene.
		public Transform parent {
			get { return parentTransform; }
			set {
				if (parentTransform != null)
					parentTransform.children.Remove (this);
				parentTransform = value;
				if (value != null)
					value.children.Add (this);
			}
		}

		public Transform root { get { return parentTransform == null ? this : parentTransform.root; } }

		public Vector3 eulerAngles { get { return rotation.euler; } }

		public Transform GetChild (int index)
		{
			return children [index];
		}

		public IEnumerator GetEnumerator ()
		{
			return children.ToArray ().GetEnumerator ();
		}

		// Turns to face the point: yaw about y, then pitch about x.
		public void LookAt (Vector3 point)
		{
			float dx = point.x - position.x, dy = point.y - position.y, dz = point.z - position.z;
			float flat = (float)Math.Sqrt (dx * dx + dz * dz);
			if (flat == 0 && dy == 0)
				return;
			const float deg = (float)(180 / Math.PI);
			rotation = Quaternion.Euler (-(float)Math.Atan2 (dy, flat) * deg, (float)Math.Atan2 (dx, dz) * deg, 0);
		}

		public void Rotate (float xAngle, float yAngle, float zAngle)
		{
			// Unity's Rotate turns about the object's own axes by composing rotations; this stub
			// just adds the angles to the stored Euler angles.
			Vector3 e = rotation.euler;
			rotation = Quaternion.Euler (e.x + xAngle, e.y + yAngle, e.z + zAngle);
		}
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// In this stub enabled is a plain field, so setting it runs no OnEnable or OnDisable,
		/// unlike Unity's property.
		/// </summary>
		public bool enabled = true;

		public bool isActiveAndEnabled { get { return enabled && gameObject.activeInHierarchy; } }
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
		List<Invocation> invokes = new List<Invocation> ();

		class Invocation
		{
			public string method;
			public double due;
			public float rate;
		}

		internal void ResetState ()
		{
			started = false;
			invokes = new List<Invocation> ();
		}

		public void Invoke (string methodName, float time)
		{
			invokes.Add (new Invocation { method = methodName, due = SceneManager.clock + time });
		}

		public void InvokeRepeating (string methodName, float time, float repeatRate)
		{
			invokes.Add (new Invocation { method = methodName, due = SceneManager.clock + time, rate = repeatRate });
		}

		public void CancelInvoke ()
		{
			invokes.Clear ();
		}

		public static void print (object message)
		{
			Debug.Log (message);
		}

		// Calls every invoke that is due by now, earliest first; a repeating one catches up.
		internal void RunInvokes ()
		{
			for (;;) {
				Invocation next = null;
				foreach (Invocation i in invokes)
					if (i.due <= SceneManager.clock + 1e-9 && (next == null || i.due < next.due))
						next = i;
				if (next == null || destroyed)
					return;
				if (next.rate > 0)
					next.due += next.rate;
				else
					invokes.Remove (next);
				SceneManager.Call (this, next.method, null, false);
			}
		}
	}

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public Type type;

		public RequireComponent (Type requiredComponent)
		{
			type = requiredComponent;
		}
	}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }
}
