using UnityEngine;

public class missioncontroller : MonoBehaviour {
	public Component[] mission;
	public Component[] missionStart;
	// Use this for initialization
	void Start () {
		// This snapshot includes this object's own Transform at index 0 and only active
		// descendants.
		missionStart = GetComponentsInChildren<Transform>();
	}
	
	public void HideOther(GameObject target)
	{
		mission = GetComponentsInChildren<Transform>();
		// Starts at 1 to skip this object's own Transform.
		for(int i= 1; i < mission.Length; i++)
		{
			if(mission[i].gameObject.GetInstanceID() != target.GetInstanceID())
			mission[i].gameObject.SetActive(false);
		}
	}
	
	public void ShowAll()
	{
		// Index 0 is skipped here too.
		for(int x = 1; x < missionStart.Length; x++)
		{
			if(missionStart[x] != null)
				missionStart[x].gameObject.SetActive(true);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
