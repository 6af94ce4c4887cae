/*
 * Pulsing mission marker: when FPSController enters, it starts a 15-kill mission on Control and
 * PlayerController and hides sibling missions. It also shows the text, then hides the text and
 * destroys itself after three seconds.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class missiondestroy : MonoBehaviour {
	public Control cc;
	public PlayerController pc;
	public GameObject kills1;
	public GameObject kills2;
	public Text miss;
	float _t;
	// Use this for initialization
	void Start () {
		cc = FindObjectOfType<Control>();
		pc = FindObjectOfType<PlayerController>();
	}
	void Update()
	{
		_t += Time.deltaTime;
		// Grows 0.1% per frame for half of each one-second cycle, then shrinks at the same rate.
		if(_t < 0.5f)
			gameObject.transform.localScale += gameObject.transform.localScale * 0.001f;
		else if(_t > 0.5)
			gameObject.transform.localScale -= gameObject.transform.localScale * 0.001f;
		if(_t > 1)
			_t = 0;
	}
	IEnumerator Mission()
	{
		yield return new WaitForSeconds(3);
		miss.enabled = false;
		Destroy(gameObject);
	}
	void OnTriggerEnter(Collider other)
	{
		if(other.name == "FPSController")
		{
			cc.mission = true;
			cc.status = 5;
			pc.missionFlag_Kills = true;
			pc.missionFlag_KillsNeed = 15;
			miss.enabled = true;
			gameObject.transform.parent.GetComponent<missioncontroller>().HideOther(gameObject);
			other.GetComponent<PlayerController>().UpdMissionGUI();
			miss.text = "Kill cops around and survive";
			StartCoroutine("Mission");
		}
		
	}
}
