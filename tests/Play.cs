using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts scenes and plays them through the example host, as a player would.
static class Play {
	// Loads a scene from fresh prefs, the tutorial off unless a pref says otherwise, Random seeded.
	public static void Load(string scene, params (string key, int value)[] prefs) {
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetInt("tutor", 0);
		foreach (var p in prefs)
			PlayerPrefs.SetInt(p.key, p.value);
		UnityEngine.Random.InitState(1);
		Time.timeScale = 1;
		Engine.build = Scenes.Build;
		Application.LoadLevel(scene);
	}

	public static Control Level1(params (string key, int value)[] prefs) {
		Load("Level1", prefs);
		return Object.FindObjectOfType<Control>();
	}

	public static void Input(params string[] commands) {
		foreach (string c in commands)
			Assert.Equal("", Host.Command(c));
	}

	// Drives up the road to z and stops there.
	public static void DriveTo(Control c, float z) {
		Input("gas 1");
		while (c.car_transform.position.z < z - 2.5f)
			Input("wait 0.1");
		Input("brake", "wait 1");
	}

	public static bool Open(string menu) { return GameObject.FindGameObjectsWithTag("menu").Any(g => g.name == menu); }
	public static string Text(string name) { return Object.FindObjectsOfType<Text>().First(t => t.name == name).text; }
	public static int Count(string name) { return Object.FindObjectsOfType<Transform>().Count(t => t.name == name); }
	public static patient[] Patients() { return Object.FindObjectsOfType<patient>(); }

	public static GameObject Obj(string name, float x = 0, float z = 0, float radius = 0, string tag = "Untagged") {
		GameObject g = Scenes.Obj(name, null, x, 0, z);
		g.tag = tag;
		return radius > 0 ? Scenes.Sphere(g, radius, true) : g;
	}
}
