/*
 * Runs one fire target: water in its trigger marks it as damaged, and while it is damaged, health
 * drops by the Control's power once per second. Each time health falls below 80% of the last
 * checkpoint, some flames go out. When health drops below zero, level progress decreases by one, a
 * mission text shows for three seconds and the fire's parent is hidden.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class firebar : MonoBehaviour {
	public float health;
	public float starthealth;
	public float maxhealth;
	public Control cc;
	public ParticleSystem[] fireelement;
	bool damage;
	float timer;
	public GameObject firehealth;
	public GameObject missiontext;
	IEnumerator Mission()
	{
		yield return new WaitForSeconds(3f);
		
		missiontext.SetActive(false);
	}
	void Start () {
		cc = FindObjectOfType<Control>();
		// The integer roll 1800–2499 raised to 0.4 gives about 20 to 23, multiplied by lvlcount.
		starthealth = Mathf.Pow( Random.Range(1800,2500),0.4f)*cc.lvlcount;
		health = starthealth;
		maxhealth = starthealth;
		fireelement = transform.parent.GetComponentsInChildren<ParticleSystem>();
		for(int i = 0;  i < fireelement.Length; i++)
		{
			fireelement[Random.Range(0,fireelement.Length)].gameObject.SetActive(true);
		}
	}
	
	void OnTriggerStay(Collider other)
	{
		if(other.tag == "water")
		{
			damage = true;
			firehealth.SetActive(true);
			cc.life_bar.transform.localScale = new Vector3(health / maxhealth, 0.5f, 1);
		}
	}
	
	// Update is called once per frame
	void Update () {
		timer+=Time.deltaTime;
		if(damage && timer >= 1)
		{
			health -= cc.power;
			timer = 0;
		}
		if(health / starthealth < 0.8)
		{
			// The checkpoint moves down, so the next cut comes at 80% of the current health.
			starthealth = health;
			
			// With 10 flames this picks 2 random indices, which may repeat.
			for( int i= 0;i < fireelement.Length *0.2; i++)
			{
				fireelement[Random.Range(0,fireelement.Length)].gameObject.SetActive(false);
			}
		}
		if(health < 0)
		{
			for(int i = 0;  i < fireelement.Length; i++)
			{
				fireelement[Random.Range(0,fireelement.Length)].gameObject.SetActive(false);
			}
			cc.lvlprogress-=1;
			firehealth.SetActive(false);
			missiontext.SetActive ( true);
			StartCoroutine(Mission());
			if(cc.TUTOR && cc.lvlcount==1)
				cc.OpenTutor(6);
			if(cc.TUTOR && cc.lvlcount==2)
				cc.OpenTutor(7);
			transform.parent.gameObject.SetActive(false);
		}
	}
	void LateUpdate()
	{
		// Cleared every frame, so damage stays true only while OnTriggerStay keeps reporting
		// water.
		damage = false;
	}
}
