using UnityEngine;

/// <summary>
/// Destroys its object after 100 physics steps, which is about 2s at the default 0.02s step.
/// </summary>
public class Del : MonoBehaviour {
	int t;
	// Use this for initialization
	void Start () {
		t = 0;
	}

	private void FixedUpdate()
	{
		t++;
		if (t > 100)
		{
			Destroy(gameObject);
		}
	}
}
