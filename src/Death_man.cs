/*
 * Kills a pedestrian when its Player health drops below zero, or when it enters a trigger named
 * Car_player1 or tagged collider or car; the car tag also costs 5 score. DeathAction spawns blood
 * chosen by the woman flag 0.8 units up and frees the pedestrian's Res_Man slot. It then spawns a
 * ragdoll with the same material, turned 180 degrees with slight random tilt, and destroys man.
 */
using UnityEngine;

public class Death_man : MonoBehaviour {
	public Ai_Man ai_Man;
	public GameObject man;
	public bool woman;
	public GameObject BotRagDoll;
	public SkinnedMeshRenderer meshObj;
	public Player player;
	public aim sanar;
	public Control cc;

	// Use this for initialization
	void Start () {
		meshObj = GetComponentInChildren<SkinnedMeshRenderer>();
		player = GetComponent<Player>();
		cc = FindObjectOfType<Control> ();
	}
	
	// Update is called once per frame
	void Update () {
		if (player.health < 0) {
			DeathAction ();
		}
	}

	void DeathAction(){
		if (woman) {
			GameObject Woman = (GameObject)Instantiate (Resources.Load ("Blood_woman", typeof(GameObject)));
			Woman.transform.position = new Vector3 (transform.position.x,transform.position.y+0.8f,transform.position.z);
		} else {
			GameObject Man = (GameObject)Instantiate (Resources.Load ("Blood_man", typeof(GameObject)));
			Man.transform.position = new Vector3 (transform.position.x,transform.position.y+0.8f,transform.position.z);
		}
			// Zeroing this slot lets Res_Man spawn a new pedestrian in it.
			ai_Man.res_Man.man [ai_Man.i] = 0;
			GameObject RagDoll = (GameObject)Instantiate (BotRagDoll, transform.position, Quaternion.Euler(new Vector3(Random.Range(-5f,5f),180,Random.Range(-5f,5f))));
			RagDoll.GetComponent<meshcganger>().ChangeMaterial(meshObj.material);
		Destroy(man);
	}

	void OnTriggerEnter(Collider other){
		if (other.name == "Car_player1" || other.tag == "collider") {
			DeathAction();
		}
		if (other.tag == "car")
		{
			cc.UpdateScore(-5);
			DeathAction();
		}
	}

}
