using UnityEngine;

public class scaler : MonoBehaviour {
	float _t;
	public Control cc;
	// Use this for initialization
	void Start () {
	cc = FindObjectOfType<Control>();
	}
	
	// Update is called once per frame
	void Update () {
		if(!cc.Pause){
		_t += Time.deltaTime;
		// The same pulse at 0.2% per frame, held while paused.
		if(_t < 0.5f)
			gameObject.transform.localScale += gameObject.transform.localScale * 0.002f;
		else if(_t > 0.5)
			gameObject.transform.localScale -= gameObject.transform.localScale * 0.002f;
		if(_t > 1)
			_t = 0;
		}
	}
}
