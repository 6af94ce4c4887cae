using UnityEngine;

/// <summary>
/// A pedestrian's aim; Death_man only holds it.
/// </summary>
public class aim : MonoBehaviour {
}
