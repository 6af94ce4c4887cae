/*
 * Turret that fires one projectile at a player entering its trigger, then waits out a
 * frame-counted cooldown. The cooldown counts down only while the parent rigidbody is kinematic.
 * Once the parent stops being kinematic, firing is blocked and this object's own Rigidbody is
 * destroyed.
 */
using UnityEngine;

public class fireturrel : MonoBehaviour {
	public GameObject bulletPrefab;
	public float weaponGranade_force = 0;
	public float weaponGranade_forceH;
	public float weaponGranade_rotation = 0;	
	public bool canFire;
	public Transform firepoint;
	int i;
	public bool isActive;
	// Use this for initialization
	void Start () {
		canFire = true;
	}
	
	void OnTriggerEnter(Collider col)
	{
		if(col.tag == "Player" && canFire)
		{
			firepoint.parent.LookAt(col.gameObject.transform);
			Debug.Log("Fire");
			// The projectile spawns 10 units along the firepoint's backward axis.
			GameObject granade = (GameObject)Instantiate(bulletPrefab, firepoint.position +  firepoint.forward*-10f, transform.rotation);				
			// The push goes backward along firepoint.forward plus an upward 0.5 times
			// weaponGranade_forceH.
			granade.GetComponent<Rigidbody>().AddForce(firepoint.forward *weaponGranade_force*-1 + new Vector3(0,0.5f,0) * weaponGranade_forceH);
			if(weaponGranade_rotation != 0f){
				float x = Random.Range(-1f,1f)* weaponGranade_rotation, y = Random.Range(-1f,1f)* weaponGranade_rotation, z = Random.Range(-1f,1f)* weaponGranade_rotation;
				granade.GetComponent<Rigidbody>().AddTorque(new Vector3(x,y,z));
			}
			granade.transform.LookAt(firepoint.forward*5 + firepoint.position);
			canFire = false;
			// Cooldown of 40 Update frames, counted only while the parent stays kinematic.
			i = 40;
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(isActive)
		{
			if(transform.parent.GetComponent<Rigidbody>().isKinematic)
			{
				i--;
				if(i <= 0 && !canFire)
					canFire = true;
			}
			else
			{
				canFire = false;
				Destroy(transform.GetComponent<Rigidbody>());
			}
		}
	}
}
