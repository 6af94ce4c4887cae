using UnityEngine;

/// <summary>
/// The full-screen fade state; the leave buttons set In before a level loads.
/// </summary>
public class ScreenFader : MonoBehaviour {
	public enum FadeState { None, In }
	public FadeState fadeState;
}
