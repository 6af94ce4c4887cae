/*
 * Drop-off zone: a car tagged "car" holding still below speed 4 unloads every patient it carries,
 * and a completion message shows.
 */
using UnityEngine;
using UnityEngine.UI;
public class hospital : MonoBehaviour {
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
				if(cc.currentcapacity > 0)
					{
						if(cc.lvlcount== 1 && cc.TUTOR)
							cc.OpenTutor(5);
						missiontext.GetComponent<Text>().text = "Well Done! Go to the next call";
						missiontext.SetActive(true);
						// With 3 aboard and lvlprogress 5, progress becomes 2. Capacity then
						// resets to 0, so later frames in the zone do nothing.
						cc.lvlprogress -= cc.currentcapacity;
						cc.currentcapacity = 0;
					}
	}
}
