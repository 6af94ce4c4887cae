// Replaces the car controller asset: a plain working car. While enabled it turns the driver's
// throttle, brake and steering into the car's velocity and heading, never faster than maxspeed.
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour {
	public float maxspeed;
	public Rigidbody rigid;
	// The driver's inputs: throttle -1 to 1 (below 0 backwards), brake 0 to 1, steering -1 to 1.
	public float gasInput, brakeInput, steerInput;

	// In km/h.
	public float speed { get { return rigid.velocity.magnitude * 3.6f; } }

	void Awake () {
		rigid = GetComponent<Rigidbody>();
	}

	void FixedUpdate () {
		float v = Vector3.Dot(rigid.velocity, transform.forward) + gasInput * 8 * Time.deltaTime;
		float braking = brakeInput * 15 * Time.deltaTime;
		v = Mathf.Clamp(v - Mathf.Clamp(v, -braking, braking), -maxspeed / 3.6f, maxspeed / 3.6f);
		transform.Rotate(0, steerInput * 60 * Time.deltaTime * Mathf.Clamp(v, -1, 1), 0);
		rigid.velocity = transform.forward * v;
	}
}
