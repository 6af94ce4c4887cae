using UnityEngine;

/// <summary>
/// Hides its marker mesh at runtime.
/// </summary>
public class Point : MonoBehaviour {

	// Use this for initialization
	void Start () {
		GetComponent<Renderer>().enabled = false;
	}
	

}
