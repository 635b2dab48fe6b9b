// Stand-in for Unity's engine: live objects, components, frames and assets, with only the members that the game calls.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public class Object {
		public string name;
		internal bool destroyed;

		/// <summary>
		/// As in Unity, a destroyed Object compares equal to null.
		/// </summary>
		public static bool operator ==(Object a, Object b) {
			bool aIsNull = (object)a == null || a.destroyed;
			bool bIsNull = (object)b == null || b.destroyed;
			return aIsNull || bIsNull ? aIsNull && bIsNull : ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) {
			return !(a == b);
		}

		public override bool Equals(object other) {
			return this == other as Object;
		}

		public override int GetHashCode() {
			return base.GetHashCode();
		}

		/// <summary>
		/// Destroys at once: a GameObject goes with its children and components.
		/// </summary>
		public static void Destroy(Object obj) {
			if (obj is GameObject gameObject) {
				foreach (Transform child in gameObject.transform.children.ToArray()) {
					Destroy(child.gameObject);
				}
				gameObject.transform.SetParent(null);
				Engine.gameObjects.Remove(gameObject);
				gameObject.components.ForEach(component => component.destroyed = true);
			} else if (obj is Component component) {
				component.gameObject.components.Remove(component);
			}
			obj.destroyed = true;
		}

		/// <summary>
		/// Makes a live GameObject from a prefab that Resources.Load gave.
		/// </summary>
		public static Object Instantiate(Object original) {
			GameObject gameObject = new GameObject(original.name);
			foreach (string typeName in ((Prefab)original).componentTypeNames) {
				gameObject.AddComponent(System.AppDomain.CurrentDomain.GetAssemblies().Select(assembly => assembly.GetType(typeName)).First(type => type != null));
			}
			return gameObject;
		}

		public static T[] FindObjectsOfType<T>() where T : Object {
			return Engine.gameObjects.SelectMany(gameObject => gameObject.components.Prepend<Object>(gameObject)).OfType<T>().ToArray();
		}
	}

	class Prefab : Object {
		internal string[] componentTypeNames;
	}

	public class TextAsset : Object {
		public string text;
	}

	public class AudioClip : Object {
	}
}
