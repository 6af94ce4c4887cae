/*
 * Moves a rigidbody among objects tagged "WP": each physics step it turns toward the current
 * waypoint, and every fifth frame it adds an impulse toward it. Hitting a WP trigger picks a
 * random new waypoint, which may be the same one.
 */
using UnityEngine;

public class helicmove : MonoBehaviour {
	public GameObject currWP;
	GameObject prevWP;
	 public GameObject[] WP;
	public Vector3 force;
	
	public bool isActive;
	 int i;
	public float speedLerp;
	// Use this for initialization
	void Start () {
		WP = GameObject.FindGameObjectsWithTag("WP");
			// Needs at least one WP-tagged object when Start runs.
			currWP = WP[Random.Range(0,WP.Length)];
			transform.LookAt(currWP.transform);
		speedLerp = 1;
	}
	void FixedUpdate()
	{
			 if(isActive)
			{
					Vector3 targetDir = currWP.transform.position - transform.position;
					float step = speedLerp * Time.deltaTime;
			
					Vector3 newDir = Vector3.RotateTowards(transform.forward, targetDir, step, 0.0f);
			
					transform.rotation = Quaternion.LookRotation(newDir);
		
			if(Time.frameCount % 5 == 1 && currWP != null)
			{
			force  = currWP.transform.position-transform.position;
			force.Normalize();
			// The integer roll is 0 or 1, so about half these impulses are zero.
			transform.GetComponent<Rigidbody>().AddForce(force * Random.Range(0,2), ForceMode.Impulse);
			}
	}
	}
	void OnTriggerEnter (Collider  other)
	{
			prevWP = currWP;
		if(other.tag == "WP")
		{
			currWP = WP[Random.Range(0,WP.Length)];
		}
	}
}
