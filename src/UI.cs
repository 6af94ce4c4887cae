using UnityEngine;

/// <summary>
/// The touch controls' pressed-button state, which every button handler resets.
/// </summary>
public class UI : MonoBehaviour {
	public static GameObject button;
	public static int butt;
}
