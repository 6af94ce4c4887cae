/*
 * Spawns a Blood_man effect 0.8 units above this object when it enters a trigger named Water or
 * Car_player1.
 */
using UnityEngine;

public class Death_player : MonoBehaviour {
	public Control control;
	public GameObject player;


	void OnTriggerEnter(Collider other){
		if (other.name == "Water" || other.name == "Car_player1") {

			GameObject Man = (GameObject)Instantiate (Resources.Load ("Blood_man", typeof(GameObject)));
			Man.transform.position = new Vector3 (transform.position.x,transform.position.y+0.8f,transform.position.z);
		}
	}
}
