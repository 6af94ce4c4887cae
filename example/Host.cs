// The start: builds the named scene (default Level1) and plays it at 50 frames a second of game
// time, as a player's typed commands say, one a line.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public static class Host {
	/// <summary>
	/// Engine.build is set before the first load because Engine.Load calls it to build the scene;
	/// without it the scene would load empty. The optional first argument names the scene to start
	/// in.
	/// </summary>
	public static void Main(string[] args) {
		// A fixed seed, so that a typed session plays the same each time.
		UnityEngine.Random.InitState(1);
		Engine.build = Scenes.Build;
		Application.LoadLevel(args.Length > 0 ? args[0] : "Level1");
		Console.WriteLine("Commands: wait S, gas V, brake, steer V, click NAME [ARG], toggle, joystick DX DY, show");
		string line;
		// Reads until the input ends, and prints each command's reply as it comes; a command that
		// succeeds replies with nothing.
		while ((line = Console.ReadLine()) != null)
			Console.Write(Command(line));
	}

	public static string Command(string line) {
		string[] w = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0)
			return "";
		// This is null in a scene without a car, such as Screen3, so a car command there throws
		// and the catch below reports it.
		RCCCarControllerV2 car = UnityEngine.Object.FindObjectOfType<RCCCarControllerV2>();
		try {
			switch (w[0]) {
				case "wait":
					// Each frame is 0.02 s, so "wait 1.5" runs 75 frames. The same goes for any
					// command with a missing argument: w[1] throws and the catch reports it.
					for (int i = 0; i < Number(w[1]) * 50; i++)
						Engine.Frame(Engine.fixedDeltaTime);
					return "";
				case "gas":
					car.gasInput = Number(w[1]);
					// Gas and brake each zero the other, so the car never gets both at once.
					car.brakeInput = 0;
					return "";
				case "brake":
					car.gasInput = 0;
					car.brakeInput = 1;
					return "";
				case "steer":
					car.steerInput = Number(w[1]);
					return "";
				case "click":
					return Click(w[1], w.Length > 2 ? w[2] : null);
				case "toggle":
					Toggle toggle = UnityEngine.Object.FindObjectOfType<Toggle>();
					toggle.isOn = !toggle.isOn;
					return "";
				case "joystick":
					Move_player cannon = UnityEngine.Object.FindObjectOfType<Move_player>();
					// The offsets are taken from joystart, so "joystick 0 0" puts the knob back at
					// its start.
					cannon.joy1.position = new Vector3(cannon.joystart.x + Number(w[1]), cannon.joystart.y + Number(w[2]), 0);
					return "";
				case "show":
					return Show();
			}
		} catch (Exception e) {
			// Calls made through reflection in Click wrap a script's exception in InnerException,
			// so that inner message is the one shown.
			return "can't do '" + line + "' here: " + (e.InnerException ?? e).Message + "\n";
		}
		// Only reached when no case matched, since every case returns.
		return "unknown command: " + w[0] + "\n";
	}

	static float Number(string s) {
		// Invariant culture, so "0.5" parses the same under any locale.
		return float.Parse(s, CultureInfo.InvariantCulture);
	}

	// A UI button: the public method of that name on the scene's script that has it.
	static string Click(string name, string arg) {
		// The first behaviour found whose own class declares a public method of that name wins;
		// inherited methods don't count.
		foreach (MonoBehaviour b in UnityEngine.Object.FindObjectsOfType<MonoBehaviour>()) {
			MethodInfo m = b.GetType().GetMethod(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
			if (m != null) {
				// Every parameter gets the same ARG, converted to its type. Without ARG, a
				// value-type parameter makes the conversion throw, and Command reports that.
				m.Invoke(b, m.GetParameters().Select(p => Convert.ChangeType(arg, p.ParameterType, CultureInfo.InvariantCulture)).ToArray());
				return "";
			}
		}
		return "no button " + name + " here\n";
	}

	static string Show() {
		var s = new StringBuilder("Scene: " + Application.loadedLevelName + "\n");
		foreach (Text t in UnityEngine.Object.FindObjectsOfType<Text>())
			if (t.enabled && !string.IsNullOrEmpty(t.text))
				s.Append("  " + t.name + ": " + t.text + "\n");
		// Scenes tags menus and popups "menu" and builds them inactive, so this lists the ones
		// currently shown.
		s.Append("Open: " + string.Join(", ", GameObject.FindGameObjectsWithTag("menu").Select(g => g.name)) + "\n");
		Control c = UnityEngine.Object.FindObjectOfType<Control>();
		// Only Level1 has a Control, so Screen3 shows just its scene name and texts.
		if (c != null) {
			// A bar's fill is its x scale, so 0.734 prints as "73%".
			Func<GameObject, string> percent = bar => (bar.transform.localScale.x * 100).ToString("F0") + "%";
			RCCCarControllerV2 car = c.car_transform.GetComponent<RCCCarControllerV2>();
			s.Append("Car: " + car.speed.ToString("F1") + " km/h of " + car.maxspeed + " at " + c.car_transform.position + "\n");
			s.Append("Supply: " + percent(c.wbar) + ", life: " + percent(c.life_bar) + "\n");
			foreach (patient p in UnityEngine.Object.FindObjectsOfType<patient>())
				s.Append("Patient at " + p.transform.position + "\n");
			foreach (hospital h in UnityEngine.Object.FindObjectsOfType<hospital>())
				s.Append("Hospital at " + h.transform.position + "\n");
			foreach (firebar f in UnityEngine.Object.FindObjectsOfType<firebar>())
				s.Append("Fire at " + f.transform.position + "\n");
		}
		return s.ToString();
	}
}
