using UnityEngine;

/// <summary>
/// Keeps the pedestrians out: man[i] is 1 for a taken slot and 0 for a free one, and every delay
/// seconds each free slot gets a copy of the prefab, 5 units apart along this object's forward.
/// </summary>
public class Res_Man : MonoBehaviour {
	public GameObject prefab;
	public int[] man;
	public float delay = 5;
	float _t;

	void Update () {
		_t -= Time.deltaTime;
		if (_t > 0)
			return;
		_t = delay;
		for (int i = 0; i < man.Length; i++) {
			if (man[i] == 0) {
				GameObject spawned = Instantiate(prefab, transform.position + transform.forward * 5 * i, transform.rotation);
				spawned.GetComponent<Ai_Man>().res_Man = this;
				spawned.GetComponent<Ai_Man>().i = i;
				man[i] = 1;
			}
		}
	}
}
