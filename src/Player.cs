using UnityEngine;

/// <summary>
/// A pedestrian's health; below 0 Death_man takes it.
/// </summary>
public class Player : MonoBehaviour {
	public float health = 100;
}
