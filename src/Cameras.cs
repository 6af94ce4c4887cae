using UnityEngine;

/// <summary>
/// Names the car it sits on, so only the active car drives the life bar.
/// </summary>
public class Cameras : MonoBehaviour {
	public string name_car;
}
