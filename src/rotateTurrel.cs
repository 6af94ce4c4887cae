using UnityEngine;

public class rotateTurrel : MonoBehaviour {
	
	Vector3 rotator;
	float speed;
	 int i;
	 Rigidbody rigidbodyL;
	 public bool isActive;
	// Use this for initialization
	void Start () {
		rotator = new Vector3(0,1,0);
		speed = 0.2f;
		rigidbodyL = GetComponent<Rigidbody>();
	}
	
	// Update is called once per frame
	void Update () {
		if(isActive)
		if(rigidbodyL.isKinematic)
		{
			// localRotation.y is a quaternion component. Plus or minus 0.3 is about 35 degrees
			// either side.
			if(transform.localRotation.y < -0.3f || transform.localRotation.y > 0.3f)	speed = -speed;
			// Turns 0.2 degrees per frame, and only while the body is kinematic.
			transform.Rotate(rotator*speed);
		}
	}
}
