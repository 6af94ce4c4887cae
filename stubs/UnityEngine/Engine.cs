// Stand-in for the Unity engine: the player loop (Awake, Start, FixedUpdate, Update, LateUpdate,
// coroutines), the physics step with trigger messages, copying and destroying objects, and scene
// loading. Engine is not part of Unity's API: it is the entry the example host runs frames through.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class Engine {
		public const float fixedDeltaTime = 0.02f;
		// The objects of the loaded scene; prefabs are kept out of it.
		internal static readonly List<GameObject> objects = new List<GameObject>();
		// The host builds the named scene when a script loads it.
		public static Action<string> build;
		public static string scene;
		static float time;
		static double fixedTime;
		static List<(MonoBehaviour owner, IEnumerator routine, float until)> routines = new List<(MonoBehaviour, IEnumerator, float)>();
		static List<(float at, Object obj)> doomed = new List<(float, Object)>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		// Ends the loaded scene and has the host build the named one.
		public static void Load(string name) {
			foreach (GameObject g in objects.ToList())
				Destroy(g);
			routines.Clear();
			doomed.Clear();
			touching.Clear();
			scene = name;
			build?.Invoke(name);
			Begin();
		}

		// Awake, then Start, for the behaviours that have not had them: on loading, so that a scene
		// is started before any input reaches it, and on each frame.
		static void Begin() {
			Awaken(objects);
			Each("Start", b => !b.started && (b.started = true));
		}

		// Takes an object and its children out of the scene, as an asset to copy from.
		public static GameObject Prefab(GameObject g) {
			foreach (GameObject d in g.Tree(false))
				objects.Remove(d);
			return g;
		}

		// Runs one frame of dt seconds, scaled by Time.timeScale.
		public static void Frame(float dt) {
			Time.frameCount++;
			Begin();
			fixedTime += dt * Time.timeScale;
			while (fixedTime > fixedDeltaTime * 0.95f) {
				fixedTime -= fixedDeltaTime;
				Time.deltaTime = fixedDeltaTime;
				Each("FixedUpdate", b => b.started);
				Physics();
			}
			Time.deltaTime = dt * Time.timeScale;
			time += Time.deltaTime;
			Each("Update", b => b.started);
			foreach (var r in routines.ToList())
				if (r.until <= time) {
					routines.Remove(r);
					if (r.owner != null)
						StartCoroutine(r.owner, r.routine);
				}
			Each("LateUpdate", b => b.started);
			foreach (var d in doomed.ToList())
				if (d.at <= time) {
					doomed.Remove(d);
					Destroy(d.obj);
				}
		}

		static List<MonoBehaviour> Behaviours(IEnumerable<GameObject> from) {
			return from.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
		}

		// Calls the message on each active and enabled behaviour that the filter lets through.
		static void Each(string message, Func<MonoBehaviour, bool> filter) {
			foreach (MonoBehaviour b in Behaviours(objects))
				if (b != null && b.enabled && b.gameObject.activeInHierarchy && filter(b))
					Call(b, message);
		}

		internal static void Awaken(IEnumerable<GameObject> from) {
			foreach (MonoBehaviour b in Behaviours(from.ToList()))
				if (!b.awoken) {
					b.awoken = true;
					Call(b, "Awake");
				}
		}

		// Calls a script's method by name, if it has one; an exception is logged and play goes on.
		internal static object Call(MonoBehaviour b, string name, params object[] args) {
			var key = (b.GetType(), name);
			if (!methods.TryGetValue(key, out MethodInfo m))
				methods[key] = m = b.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			try {
				return m?.Invoke(b, m.GetParameters().Length == 0 ? null : args);
			} catch (TargetInvocationException e) {
				Debug.LogError(b.GetType().Name + "." + name + ": " + e.InnerException);
				return null;
			}
		}

		// Runs the coroutine to its next yield; a wait puts it back until that much scaled time passed.
		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator routine) {
			if (routine.MoveNext())
				routines.Add((owner, routine, time + (routine.Current is WaitForSeconds w ? w.seconds : 0)));
		}

		static void Physics() {
			foreach (Rigidbody rb in Object.FindObjectsOfType<Rigidbody>())
				if (!rb.isKinematic) {
					rb.transform.position += rb.velocity * fixedDeltaTime;
					rb.transform.rotation = Quaternion.Euler(rb.angularVelocity * fixedDeltaTime) * rb.transform.rotation;
				}
			SphereCollider[] cols = Object.FindObjectsOfType<SphereCollider>().Where(c => c.enabled).ToArray();
			var now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < cols.Length; i++)
				for (int j = i + 1; j < cols.Length; j++) {
					SphereCollider a = cols[i], b = cols[j];
					if ((a.isTrigger || b.isTrigger) && (a.transform.position - b.transform.position).magnitude < a.radius + b.radius)
						now.Add((a, b));
				}
			foreach (var pair in now) {
				if (!touching.Contains(pair)) {
					Send(pair.Item1, "OnTriggerEnter", pair.Item2);
					Send(pair.Item2, "OnTriggerEnter", pair.Item1);
				}
				Send(pair.Item1, "OnTriggerStay", pair.Item2);
				Send(pair.Item2, "OnTriggerStay", pair.Item1);
			}
			touching = now;
		}

		static void Send(Collider to, string message, Collider other) {
			if (to != null && other != null && to.gameObject.activeInHierarchy)
				foreach (MonoBehaviour b in to.gameObject.components.OfType<MonoBehaviour>().ToList())
					Call(b, message, other);
		}

		// Copies a whole object and its children; references into the original point at the copy.
		internal static GameObject Copy(GameObject original) {
			var map = new Dictionary<Object, Object>();
			GameObject copy = Clone(original, map);
			foreach (Component c in map.Values.OfType<Component>().Where(c => !(c is Transform)))
				for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
						object v = f.GetValue(c);
						if (v is Object o && map.ContainsKey(o))
							f.SetValue(c, map[o]);
						else if (v is Object[] list) {
							list = (Object[])list.Clone();
							for (int i = 0; i < list.Length; i++)
								if (!ReferenceEquals(list[i], null) && map.ContainsKey(list[i]))
									list[i] = map[list[i]];
							f.SetValue(c, list);
						}
					}
			Awaken(copy.Tree(true));
			return copy;
		}

		static GameObject Clone(GameObject g, Dictionary<Object, Object> map) {
			var copy = (GameObject)g.Clone();
			copy.components = new List<Component>();
			objects.Add(copy);
			map[g] = copy;
			foreach (Component c in g.components) {
				var k = (Component)c.Clone();
				k.gameObject = copy;
				copy.components.Add(k);
				map[c] = k;
				if (k is MonoBehaviour m)
					m.awoken = m.started = false;
				if (k is Transform t) {
					copy.transform = t;
					t.children = new List<Transform>();
					t.parentRaw = null;
				}
			}
			foreach (Transform child in g.transform.children) {
				Transform t = Clone(child.gameObject, map).transform;
				t.parentRaw = copy.transform;
				copy.transform.children.Add(t);
			}
			return copy;
		}

		internal static void Destroy(Object obj, float delay) {
			if (delay > 0)
				doomed.Add((time + delay, obj));
			else
				Destroy(obj);
		}

		static void Destroy(Object obj) {
			if (obj is GameObject g) {
				foreach (GameObject d in g.Tree(false).ToList()) {
					d.destroyed = true;
					objects.Remove(d);
					d.components.ForEach(c => c.destroyed = true);
				}
				g.transform.parentRaw?.children.Remove(g.transform);
			} else if (obj is Component c) {
				c.destroyed = true;
				c.gameObject.components.Remove(c);
			}
		}
	}
}
