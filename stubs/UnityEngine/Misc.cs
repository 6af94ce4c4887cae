// Stand-in for the Unity engine: time, prefs, logging, resources, level loading, physics bodies and
// colliders, audio, cameras and renderers.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public static class Time {
		// Scaled by timeScale, as in Unity; inside FixedUpdate it is the fixed step.
		public static float deltaTime;
		public static float timeScale = 1;
		public static int frameCount;
	}

	public class WaitForSeconds {
		public readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	// Kept in memory for the run.
	public static class PlayerPrefs {
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		public static int GetInt(string key, int defaultValue = 0) { return ints.TryGetValue(key, out int v) ? v : defaultValue; }
		public static void SetInt(string key, int value) { ints[key] = value; }
		public static void DeleteAll() { ints.Clear(); }
	}

	public static class Debug {
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogError(object message) { Console.WriteLine(message); }
	}

	// The art is missing: each path loads a blank placeholder prefab named after it.
	public static class Resources {
		static readonly Dictionary<string, GameObject> loaded = new Dictionary<string, GameObject>();
		public static Object Load(string path) {
			if (!loaded.ContainsKey(path))
				loaded[path] = Engine.Prefab(new GameObject(path));
			return loaded[path];
		}
		public static Object Load(string path, Type systemTypeInstance) { return Load(path); }
	}

	public static class Application {
		public static string loadedLevelName { get { return Engine.scene; } }
		public static void LoadLevel(string name) { Engine.Load(name); }
	}

	public enum ForceMode { Force, Impulse }

	public class Rigidbody : Component {
		public Vector3 velocity;
		// In degrees a second.
		public Vector3 angularVelocity;
		public float mass = 1;
		public bool isKinematic;
		public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force) {
			velocity += force / mass * (mode == ForceMode.Impulse ? 1 : Engine.fixedDeltaTime);
		}
		public void AddTorque(Vector3 torque) { angularVelocity += torque / mass * Engine.fixedDeltaTime * Mathf.Rad2Deg; }
	}

	public class Collider : Component {
		public bool enabled = true;
		public bool isTrigger;
	}

	public class SphereCollider : Collider {
		public float radius = 0.5f;
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour {
		public bool isPlaying;
		public void PlayOneShot(AudioClip clip) { }
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class Camera : Behaviour { }
	public class Canvas : Behaviour { }
	public class Material : Object { }
	public class Renderer : Behaviour {
		public Material material;
	}
	public class SkinnedMeshRenderer : Renderer { }
	public class ParticleSystem : Component { }
}
