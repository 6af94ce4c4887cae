// Stand-in for the Unity engine's UI: text, toggle and slider; and the scene and event namespaces
// that the scripts name in their using lines.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI {
	public class Text : Behaviour {
		public string text;
		public Color color = new Color(1, 1, 1, 1);
	}

	public class Toggle : Behaviour {
		public class ToggleEvent {
			readonly List<Action<bool>> listeners = new List<Action<bool>>();
			public void AddListener(Action<bool> call) { listeners.Add(call); }
			internal void Invoke(bool value) { listeners.ForEach(l => l(value)); }
		}
		bool on;
		public ToggleEvent onValueChanged = new ToggleEvent();
		// A change calls the listeners.
		public bool isOn {
			get { return on; }
			set {
				if (on != value) {
					on = value;
					onValueChanged.Invoke(value);
				}
			}
		}
	}

	public class Slider : Behaviour {
		public float value;
	}
}

namespace UnityEngine.SceneManagement {
	public static class SceneManager { }
}

namespace UnityEngine.EventSystems {
	public class EventSystem { }
}
