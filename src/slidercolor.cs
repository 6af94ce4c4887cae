using UnityEngine;

/// <summary>
/// Defines no behaviour of its own.
/// </summary>
public class slidercolor : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
