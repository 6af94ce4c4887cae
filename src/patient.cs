/*
 * Patient pickup: a car tagged "car" below speed 4 with free room loads this patient and hides it.
 * A full car gets a no-room message instead.
 */
using UnityEngine;
using UnityEngine.UI;
public class patient : MonoBehaviour {
	public float health;
	public float starthealth;
	public float maxhealth;
	public Control cc;
	public ParticleSystem[] fireelement;
	bool damage;
	float timer;
	public GameObject firehealth;
	public GameObject missiontext;
	// Use this for initialization
	void Start () {
	 cc = FindObjectOfType<Control>();
		
	}
	void OnTriggerStay(Collider other)
	{
		if(other.tag == "car")
			if(other.GetComponent<RCCCarControllerV2>().speed < 4)
			{
				if(cc.currentcapacity < cc.capacity)
				{
					cc.currentcapacity+=1;
					missiontext.GetComponent<Text>().text = "Hurry up! Go to the Hospital";
					// The hospital prompt shows only when the load equals the remaining progress,
					// e.g. 2 aboard with lvlprogress 2.
					if(cc.currentcapacity == cc.lvlprogress)
						missiontext.SetActive(true);
					if(cc.lvlcount == 1 && cc.TUTOR)
						cc.OpenTutor(4);
					gameObject.SetActive(false);
				}
				else
				{
					missiontext.SetActive(true);
					missiontext.GetComponent<Text>().text = "You haven`t got any place in your car";
				}
			}
	}
}
