using UnityEngine;

public class rotate : MonoBehaviour {
private float direction;
	int i;
	// Use this for initialization
	void Start () {
	transform.Rotate(0,1,0);
	direction = 1;
	}
	
	// Update is called once per frame
	void Update () {

		// Spins 1 degree per frame and bobs at 0.25 units per second.
		transform.Rotate(0,1,0);
		transform.Translate(new Vector3(0,direction,0)*Time.deltaTime*0.25f);
		// Reverses the bob direction every 10 frames.
		if(Time.frameCount % 10 == 1)
			direction = -direction;
	}
}
