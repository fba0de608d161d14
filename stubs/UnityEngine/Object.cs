// Stand-in for the Unity engine (namespace UnityEngine): objects, components and scripts, as the game's scripts use them.
// Unity is not rebuilt; this holds only what the scripts call and what the stand-in player needs to drive them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public string name;
		internal bool destroyed;

		public static implicit operator bool(Object o) {
			return (object)o != null && !o.destroyed;
		}

		/// <summary>
		/// Only a GameObject can be copied here, without children, and its components are shallow
		/// member copies; Unity also accepts a component and clones child objects too.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject(source.name + "(Clone)");
			copy.SetActive(false);
			copy.transform.position = position;
			foreach (Component c in source.components)
				copy.Add((Component)c.MemberwiseClone());
			copy.SetActive(source.activeSelf);
			return copy;
		}

		/// <summary>
		/// Destruction here is immediate and takes only GameObjects; Unity also destroys single
		/// components and delays the actual destruction until after the current Update loop.
		/// </summary>
		public static void Destroy(Object obj) {
			obj.destroyed = true;
			GameObject.scene.Remove((GameObject)obj);
		}

		public static void DontDestroyOnLoad(Object target) {
			((GameObject)target).kept = true;
		}
	}

	public sealed class GameObject : Object {
		public static readonly List<GameObject> scene = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();
		internal bool kept;
		private bool active = true;
		public Transform transform = new Transform();

		public GameObject(string name) {
			this.name = name;
			scene.Add(this);
		}

		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active; } }
		public Collider2D collider2D { get { return (Collider2D)GetComponent(typeof(Collider2D)); } }

		public void SetActive(bool value) {
			active = value;
			if (value)
				foreach (Component c in components.ToArray())
					if (c is MonoBehaviour)
						((MonoBehaviour)c).Wake();
		}

		public Component AddComponent(Type type) {
			return Add((Component)Activator.CreateInstance(type));
		}

		internal Component Add(Component c) {
			c.gameObject = this;
			components.Add(c);
			MonoBehaviour m = c as MonoBehaviour;
			if (m != null) {
				m.awoken = m.started = false;
				if (active)
					m.Wake();
			}
			return c;
		}

		public Component GetComponent(Type type) {
			return components.Find(type.IsInstanceOfType);
		}

		public static GameObject Find(string name) {
			return scene.Find(g => g.active && g.name == name);
		}

		public void SendMessage(string methodName, object value = null) {
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour)
					((MonoBehaviour)c).Call(methodName, value);
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public Collider2D collider2D { get { return gameObject.collider2D; } }
		public AudioSource audio { get { return (AudioSource)GetComponent(typeof(AudioSource)); } }
		public GUIText guiText { get { return (GUIText)GetComponent(typeof(GUIText)); } }

		public Component GetComponent(Type type) {
			return gameObject.GetComponent(type);
		}
	}

	public class Transform : Component {
		public Vector3 position;
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool awoken, started;

		internal void Wake() {
			if (!awoken) {
				awoken = true;
				Call("Awake", null);
			}
		}

		// Unity calls Awake, Start, Update and the messages by name, private or not.
		internal void Call(string method, object value) {
			foreach (MethodInfo m in GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
				if (m.Name == method) {
					object[] args = m.GetParameters().Length == 1 ? new object[] { value } : null;
					m.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
					return;
				}
		}

		public void StartCoroutine(IEnumerator routine) {
			Engine.Run(this, routine);
		}
	}
}
