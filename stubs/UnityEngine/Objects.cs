// Stand-in for the Unity engine, not Unity itself: objects, components and transforms.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		string objectName;

		public virtual string name
		{
			get { return objectName; }
			set { objectName = value; }
		}

		/// <summary>
		/// Unlike Unity, which clones any Object with its whole hierarchy and active state, this
		/// stub takes only a GameObject, copies no children, and makes the copy active.
		/// </summary>
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject (source.name + "(Clone)");
			copy.tag = source.tag;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.transform.localScale = source.transform.localScale;
			foreach (Component c in source.components)
				copy.Attach (c.Copy ());
			return copy;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		public readonly Transform transform = new Transform ();
		public string tag = "Untagged";

		public GameObject (string name)
		{
			this.name = name;
			transform.gameObject = this;
			Engine.objects.Add (this);
		}

		public GameObject gameObject { get { return this; } }

		public bool activeSelf { get; private set; } = true;

		public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		/// <summary>
		/// Only sets the flag; unlike Unity, activating an object here runs no Awake or OnEnable on
		/// its scripts.
		/// </summary>
		public void SetActive (bool value)
		{
			activeSelf = value;
		}

		public Component AddComponent (string type)
		{
			return AddComponent (Engine.FindType (type));
		}

		public T AddComponent<T> () where T : Component
		{
			return (T)AddComponent (typeof(T));
		}

		public Component AddComponent (Type type)
		{
			return Attach ((Component)Activator.CreateInstance (type));
		}

		// Awake comes when a component is added to an active object.
		internal Component Attach (Component c)
		{
			c.gameObject = this;
			components.Add (c);
			if (c is MonoBehaviour && activeInHierarchy)
				Engine.Call (c, "Awake");
			return c;
		}

		public Component GetComponent (string type)
		{
			return components.Find (c => c.GetType ().Name == type);
		}

		public Component GetComponent (Type type)
		{
			return components.Find (type.IsInstanceOfType);
		}

		public T GetComponent<T> () where T : Component
		{
			return (T)GetComponent (typeof(T));
		}

		public void SendMessage (string method, object value = null)
		{
			foreach (Component c in components.ToArray ())
				Engine.Call (c, method, value);
		}

		public static GameObject Find (string name)
		{
			return Engine.objects.Find (o => o.activeInHierarchy && o.name == name);
		}

		public static GameObject FindGameObjectWithTag (string tag)
		{
			return Engine.objects.Find (o => o.activeInHierarchy && o.tag == tag);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public string tag
		{
			get { return gameObject.tag; }
			set { gameObject.tag = value; }
		}

		public AudioSource audio { get { return GetComponent<AudioSource> (); } }

		public Renderer renderer { get { return GetComponent<Renderer> (); } }

		public Component GetComponent (string type)
		{
			return gameObject.GetComponent (type);
		}

		public Component GetComponent (Type type)
		{
			return gameObject.GetComponent (type);
		}

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T> ();
		}

		public void SendMessage (string method, object value = null)
		{
			gameObject.SendMessage (method, value);
		}

		internal Component Copy ()
		{
			Component c = (Component)MemberwiseClone ();
			if (c is MonoBehaviour)
				((MonoBehaviour)c).started = false;
			return c;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;

		public bool isActiveAndEnabled { get { return enabled && gameObject.activeInHierarchy; } }
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void StartCoroutine (string method)
		{
			Engine.StartRoutine (this, (System.Collections.IEnumerator)Engine.Call (this, method));
		}
	}

	public class HideInInspector : Attribute
	{
	}

	// Position is the parent's position plus localPosition; rotation is kept as Euler angles.
	public class Transform : Component
	{
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3 (1, 1, 1);
		public Vector3 eulerAngles;
		Transform parentTransform;
		readonly List<Transform> children = new List<Transform> ();

		public Transform parent
		{
			get { return parentTransform; }
			// Keeps localPosition, so the world position moves with the new parent; Unity's setter
			// keeps the world position instead.
			set
			{
				parentTransform?.children.Remove (this);
				parentTransform = value;
				value?.children.Add (this);
			}
		}

		public Vector3 position
		{
			// Adds the parent's position only; unlike Unity, the parent's rotation and scale are
			// ignored.
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		public Quaternion rotation
		{
			get { return new Quaternion { eulerAngles = eulerAngles }; }
			set { eulerAngles = value.eulerAngles; }
		}

		public int childCount { get { return children.Count; } }

		public Transform GetChild (int index)
		{
			return children [index];
		}

		public void Rotate (float x, float y, float z)
		{
			eulerAngles += new Vector3 (x, y, z);
		}

		public void Translate (float x, float y, float z)
		{
			position += TransformDirection (new Vector3 (x, y, z));
		}

		// Turns about z, then x, then y, as Unity applies Euler angles.
		public Vector3 TransformDirection (Vector3 v)
		{
			Turn (ref v.x, ref v.y, eulerAngles.z);
			Turn (ref v.y, ref v.z, eulerAngles.x);
			Turn (ref v.z, ref v.x, eulerAngles.y);
			return v;
		}

		static void Turn (ref float a, ref float b, float degrees)
		{
			double r = degrees * Math.PI / 180, s = Math.Sin (r), c = Math.Cos (r);
			float a2 = (float)(a * c - b * s);
			b = (float)(a * s + b * c);
			a = a2;
		}
	}
}
