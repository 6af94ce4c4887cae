/*
 * Fires a projectile at a player entering the trigger with a random impulse strength, then blocks
 * firing until 40 Update frames pass.
 */
using UnityEngine;

public class helicfire : MonoBehaviour {
	public GameObject bulletPrefab;
	public float weaponGranade_force = 0;
	public float weaponGranade_forceH;
	public float weaponGranade_rotation = 0;	
	public bool canFire;
	public Transform firepoint;
	int i;
	public bool isActive;
	public Vector3 force;
	// Use this for initialization
	void Start () {
		canFire = true;	
		// Set here, so the cooldown counts from the first frame.
		isActive = true;
	}
	
	void OnTriggerEnter(Collider col)
	{
		if(col.tag == "Player" && canFire)
		{
			Debug.Log("Fire");
			GameObject granade = (GameObject)Instantiate(bulletPrefab, firepoint.position +  firepoint.forward*-10f, transform.rotation);
			force  = col.gameObject.transform.position - transform.position;
			force.Normalize();
			// The unit direction points from this object to the player, and the integer roll gives
			// strength 10 to 49.
			granade.transform.GetComponent<Rigidbody>().AddForce(force * Random.Range(10,50), ForceMode.Impulse);
			canFire = false;
			i = 40;
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(isActive)
		{
			i--;
			Debug.Log("CanFire");
			if(i <= 0 && !canFire)
				canFire = true;
		}
	}
}
