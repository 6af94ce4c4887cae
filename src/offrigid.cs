/*
 * Player car contact turns on physics, then destroys the object after 10 seconds.
 */
using UnityEngine;

public class offrigid : MonoBehaviour {
	void OnTriggerEnter(Collider col)
	{
		if(col.name == "Car_player")
		{ GetComponent<Rigidbody>().isKinematic = false;
			Destroy(gameObject, 10);
		}
	}
}
