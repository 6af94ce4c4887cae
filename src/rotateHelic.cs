using UnityEngine;

public class rotateHelic : MonoBehaviour {
	public float speed;
	// Use this for initialization
	void Start () {
		speed = 12f;
	}
	
	// Update is called once per frame
	void Update () {
		// 12 degrees per frame, so the spin rate depends on frame rate: 720 degrees per second at
		// 60 fps.
		transform.Rotate(0,speed,0);
	}
}
