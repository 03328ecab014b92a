// Stand-in for the Unity engine (see Engine.cs): objects, components and their life cycle.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		public virtual string name { get { return objectName; } set { objectName = value; } }

		public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && o.Exists; }
		internal virtual bool Exists { get { return true; } }

		/// <summary>
		/// Only GameObjects are removed here; destroying a component does nothing in this stub,
		/// while Unity removes that component from its object.
		/// </summary>
		public static void Destroy(Object obj) { if (obj is GameObject go) Engine.Destroy(go); }

		/// <summary>
		/// Passing a component throws an InvalidCastException here, while Unity accepts a component
		/// and keeps its whole GameObject across scene loads.
		/// </summary>
		public static void DontDestroyOnLoad(Object target) { ((GameObject)target).kept = true; }

		public static Object Instantiate(Object original)
		{
			// Only GameObjects can be cloned here: a component throws an InvalidCastException,
			// while Unity clones its GameObject and returns the matching component copy.
			GameObject source = (GameObject)original;
			GameObject clone = new GameObject(source.name + "(Clone)", false) { tag = source.tag, layer = source.layer, activeSelf = source.activeSelf };
			clone.components.Clear();
			foreach (Component c in source.components)
			{
				Component copy = (Component)c.MemberwiseClone();
				copy.gameObject = clone; copy.awoken = false; copy.started = false;
				if (copy is Transform t) clone.transform = t;
				clone.components.Add(copy);
			}
			clone.inWorld = true;
			Engine.Objects.Add(clone);
			Engine.Wake(clone);
			return clone;
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject clone = (GameObject)Instantiate(original);
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			return clone;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public int layer;
		public Transform transform;
		public bool activeSelf = true;
		internal readonly List<Component> components = new List<Component>();
		internal bool inWorld, dying, kept, gone;

		public GameObject(string name) : this(name, true) { }

		internal GameObject(string name, bool inWorld)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			if (inWorld) { this.inWorld = true; Engine.Objects.Add(this); }
		}

		internal override bool Exists { get { return !gone; } }
		internal bool Alive { get { return inWorld && !dying; } }

		public void SetActive(bool value)
		{
			activeSelf = value;
			if (value) Engine.Wake(this);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(string className)
		{
			Type type = AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => a.GetTypes())
				.First(t => t.Name == className && typeof(Component).IsAssignableFrom(t));
			return AddComponent(type);
		}

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			Engine.Wake(this);
			return c;
		}

		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

		public Component GetComponent(Type type) { return components.FirstOrDefault(type.IsInstanceOfType); }
		public T[] GetComponents<T>() where T : Component { return components.OfType<T>().ToArray(); }

		// Appelle la méthode sur chaque script de l'objet.
		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component c in components.OfType<MonoBehaviour>().ToList()) Engine.Call(c, methodName, value);
		}

		public static GameObject Find(string name)
		{
			return Engine.Objects.FirstOrDefault(go => go.activeSelf && go.name == name);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Engine.Objects.Where(go => go.activeSelf && go.tag == tag).ToArray();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		internal bool awoken, started;

		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D>(); } }
		internal override bool Exists { get { return gameObject; } }

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }
	}

	public class MonoBehaviour : Component
	{
		public void StartCoroutine(IEnumerator routine) { Engine.StartCoroutine(this, routine); }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}

	// Pas de parents ici : les positions locales sont les positions.
	public class Transform : Component, IEnumerable
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Vector3 localPosition { get { return position; } set { position = value; } }

		public void Translate(Vector3 translation) { position += rotation * translation; }
		public void Translate(float x, float y, float z) { Translate(new Vector3(x, y, z)); }
		public void Rotate(Vector3 eulerAngles) { rotation = rotation * Quaternion.Euler(eulerAngles.x, eulerAngles.y, eulerAngles.z); }
		public void Rotate(float x, float y, float z) { Rotate(new Vector3(x, y, z)); }

		/// <summary>
		/// Yields nothing, since this stub keeps no parents, while Unity enumerates the transform's
		/// children.
		/// </summary>
		public IEnumerator GetEnumerator() { yield break; }
	}
}
