// Stand-in for the Unity engine: objects, game objects, components and transforms, only as far as
// the game's scripts and the example host use them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public class Object {
		static int nextId;
		int id = ++nextId;
		internal bool destroyed;
		public virtual string name { get; set; }

		public int GetInstanceID() { return id; }

		// A destroyed object compares equal to null, as in Unity.
		public static bool operator ==(Object a, Object b) {
			bool aliveA = !ReferenceEquals(a, null) && !a.destroyed, aliveB = !ReferenceEquals(b, null) && !b.destroyed;
			return aliveA || aliveB ? ReferenceEquals(a, b) : true;
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }

		internal Object Clone() {
			Object copy = (Object)MemberwiseClone();
			copy.id = ++nextId;
			return copy;
		}

		public static T Instantiate<T>(T original) where T : Object {
			// Only a GameObject can be copied here, since a component passed in fails the cast;
			// Unity instead copies that component's game object and returns the copied component.
			return (T)(Object)Engine.Copy((GameObject)(Object)original);
		}
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object {
			T copy = Instantiate(original);
			((GameObject)(Object)copy).transform.position = position;
			((GameObject)(Object)copy).transform.rotation = rotation;
			return copy;
		}
		public static void Destroy(Object obj, float t = 0) { Engine.Destroy(obj, t); }
		public static T FindObjectOfType<T>() { return FindObjectsOfType<T>().FirstOrDefault(); }
		public static T[] FindObjectsOfType<T>() {
			return Engine.objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<T>()).ToArray();
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		bool active = true;
		internal List<Component> components = new List<Component>();
		public Transform transform { get; internal set; }

		public GameObject(string name = "New Game Object") {
			this.name = name;
			AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public void SetActive(bool value) { active = value; }

		// A RectTransform added takes the place of the plain Transform.
		public T AddComponent<T>() where T : Component, new() {
			T c = new T();
			if (c is Transform t) {
				components.Remove(transform);
				transform = t;
			}
			c.gameObject = this;
			components.Add(c);
			return c;
		}
		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }
		public T GetComponentInChildren<T>() { return GetComponentsInChildren<T>().FirstOrDefault(); }
		public T[] GetComponentsInChildren<T>() { return Tree(true).SelectMany(g => g.components.OfType<T>()).ToArray(); }

		// This object and its descendants, skipping inactive ones when activeOnly is set.
		internal IEnumerable<GameObject> Tree(bool activeOnly) {
			if (activeOnly && !active)
				yield break;
			yield return this;
			foreach (Transform child in transform.children.ToList())
				foreach (GameObject g in child.gameObject.Tree(activeOnly))
					yield return g;
		}

		/// <summary>
		/// A tag that is not defined simply matches nothing in this stub, whereas Unity throws.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag) {
			return Engine.objects.Where(g => g.activeInHierarchy && g.tag == tag).ToArray();
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		public T GetComponentInChildren<T>() { return gameObject.GetComponentInChildren<T>(); }
		public T[] GetComponentsInChildren<T>() { return gameObject.GetComponentsInChildren<T>(); }
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool awoken, started;
		/// <summary>
		/// Returns nothing in this stub, while Unity's StartCoroutine returns a Coroutine handle.
		/// </summary>
		public void StartCoroutine(IEnumerator routine) { Engine.StartCoroutine(this, routine); }
		public void StartCoroutine(string methodName) { StartCoroutine((IEnumerator)Engine.Call(this, methodName)); }
	}

	public class Transform : Component {
		internal List<Transform> children = new List<Transform>();
		internal Transform parentRaw;
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		// Setting the parent keeps the world position and rotation, as in Unity.
		public Transform parent {
			get { return parentRaw; }
			set {
				Vector3 p = position;
				Quaternion r = rotation;
				parentRaw?.children.Remove(this);
				parentRaw = value;
				value?.children.Add(this);
				position = p;
				rotation = r;
			}
		}
		public Vector3 position {
			// World position here ignores every localScale, unlike Unity, where a parent's scale
			// also stretches its children's positions.
			get { return parentRaw == null ? localPosition : parentRaw.position + parentRaw.rotation * localPosition; }
			set { localPosition = parentRaw == null ? value : Quaternion.Inverse(parentRaw.rotation) * (value - parentRaw.position); }
		}
		public Quaternion rotation {
			get { return parentRaw == null ? localRotation : parentRaw.rotation * localRotation; }
			set { localRotation = parentRaw == null ? value : Quaternion.Inverse(parentRaw.rotation) * value; }
		}
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
		public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }
		public Vector3 forward { get { return rotation * Vector3.forward; } }

		public void LookAt(Transform target) { LookAt(target.position); }
		public void LookAt(Vector3 point) { rotation = Quaternion.LookRotation(point - position); }
		public void Rotate(Vector3 eulers) { localRotation = localRotation * Quaternion.Euler(eulers); }
		public void Rotate(float x, float y, float z) { Rotate(new Vector3(x, y, z)); }
		public void Translate(Vector3 translation) { position += rotation * translation; }
	}

	public class RectTransform : Transform { }
}
