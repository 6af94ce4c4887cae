using UnityEngine;

public class stars : MonoBehaviour {
	public Control cc;
	public GameObject[] star;
	// Use this for initialization
	void Start () {
		cc = FindObjectOfType<Control>();
	}
	
	// Update is called once per frame
	void Update () {
		// Refreshes every 30 frames. The first cc.status stars are on and the rest off.
		if(Time.frameCount % 30 == 1){
			for(int i  = 0; i < star.Length; i++)
			{
				if(i < cc.status)
				{
					star[i].SetActive(true);
				}
				else
				{
					star[i].SetActive(false);
				}
			}
		}
	}
}
