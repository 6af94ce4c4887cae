using UnityEngine;

/// <summary>
/// The camera rig: follows its target view every LateUpdate, at once while Switch is set and
/// smoothly while not.
/// </summary>
public class Cam : MonoBehaviour {
	public Transform target;
	public bool Switch;
	public float speed = 5;

	void LateUpdate () {
		if (Switch) {
			transform.position = target.position;
			transform.rotation = target.rotation;
		} else {
			transform.position = Vector3.Lerp(transform.position, target.position, Time.deltaTime * speed);
			transform.rotation = Quaternion.Lerp(transform.rotation, target.rotation, Time.deltaTime * speed);
		}
	}
}
