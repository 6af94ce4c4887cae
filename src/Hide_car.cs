/*
 * Every frame, activates each car within 100 units and deactivates those farther away, calling
 * SetActive only when the state changes.
 */
using UnityEngine;

public class Hide_car : MonoBehaviour {
	public GameObject[] car;

	void Update () {
		for (int i = 0; i < car.Length; i++) {
			Vector3 offset = car [i].transform.position - transform.position;
			float distance = offset.magnitude;
			if (distance < 100) {
				if (!car [i].activeSelf) {
					car [i].SetActive (true);
				}
			} else if (car [i].activeSelf) {
				car [i].SetActive (false);
			}
		}
	}
}
