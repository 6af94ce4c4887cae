using UnityEngine;

/// <summary>
/// A pedestrian: the respawner it came from and its slot there.
/// </summary>
public class Ai_Man : MonoBehaviour {
	public Res_Man res_Man;
	public int i;
}
