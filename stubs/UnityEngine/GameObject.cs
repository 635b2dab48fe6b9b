// Stand-in for Unity's GameObject: a named, tagged object in the scene with its components.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class GameObject : Object {
		public string tag = "Untagged";
		public readonly Transform transform;
		internal List<Component> components = new List<Component>();

		public GameObject(string name) {
			this.name = name;
			this.transform = this.AddComponent<Transform>();
			Engine.gameObjects.Add(this);
		}

		public T AddComponent<T>() where T : Component {
			return (T)this.AddComponent(typeof(T));
		}

		/// <summary>
		/// Awake runs as the component is added.
		/// </summary>
		public Component AddComponent(Type type) {
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			this.components.Add(component);
			Engine.Call(component, "Awake");
			return component;
		}

		public T GetComponent<T>() {
			return this.components.OfType<T>().FirstOrDefault();
		}

		public static GameObject FindWithTag(string tag) {
			return Engine.gameObjects.Find(gameObject => gameObject.tag == tag);
		}

		public static GameObject Find(string name) {
			return Engine.gameObjects.Find(gameObject => gameObject.name == name);
		}

		/// <summary>
		/// Calls the method on every component that has it, with value when the method takes one.
		/// </summary>
		public void SendMessage(string methodName, object value = null) {
			bool received = false;
			foreach (Component component in this.components.ToArray()) {
				MethodInfo method = Engine.Method(component, methodName);
				if (method != null) {
					received = true;
					method.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
				}
			}
			if (!received) {
				// Unity only logs this error by default and goes on, while this stub throws.
				throw new MissingMethodException("SendMessage " + methodName + " has no receiver!");
			}
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }

		public Transform transform {
			get {
				return this.gameObject.transform;
			}
		}

		public T GetComponent<T>() {
			return this.gameObject.GetComponent<T>();
		}
	}

	public class MonoBehaviour : Component {
		internal bool started;

		/// <summary>
		/// Runs the routine to its end at once.
		/// </summary>
		public void StartCoroutine(System.Collections.IEnumerator routine) {
			// Unity instead runs the routine up to its first yield, resumes it on later frames and
			// returns a Coroutine.
			while (routine.MoveNext()) {
			}
		}
	}

	public class Transform : Component {
		internal List<Transform> children = new List<Transform>();

		public Transform parent { get; private set; }

		public int childCount {
			get {
				return this.children.Count;
			}
		}

		/// <summary>
		/// worldPositionStays is ignored here; Unity keeps the world position when it is true.
		/// </summary>
		public void SetParent(Transform parent, bool worldPositionStays = true) {
			this.parent?.children.Remove(this);
			this.parent = parent;
			parent?.children.Add(this);
		}

		public Transform GetChild(int index) {
			return this.children[index];
		}

		public void SetAsFirstSibling() {
			this.parent?.children.Remove(this);
			this.parent?.children.Insert(0, this);
		}

		public void SetAsLastSibling() {
			this.SetParent(this.parent);
		}
	}
}
