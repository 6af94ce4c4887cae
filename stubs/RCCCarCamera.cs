// Replaces the car controller asset's camera: a chase camera that sits behind its car at height,
// looking at it.
using UnityEngine;

public class RCCCarCamera : MonoBehaviour {
	public Transform playerCar;
	public float height;
	public float distance = 8;

	void LateUpdate () {
		transform.position = playerCar.position - playerCar.forward * distance + Vector3.up * height;
		transform.LookAt(playerCar);
	}
}
