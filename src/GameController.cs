using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Spawns bots from the bot prefab at this object, up to botMax at a time, and removes them on
/// replay.
/// </summary>
public class GameController : MonoBehaviour {
	public GameObject bot;
	public int botNum;
	public float botAddDelay;
	public int botMax;
	List<GameObject> bots = new List<GameObject>();

	public void MakeBot () {
		if (botNum < botMax) {
			bots.Add(Instantiate(bot, transform.position, transform.rotation));
			botNum++;
		}
	}

	public void Replay () {
		foreach (GameObject b in bots)
			Destroy(b);
		bots.Clear();
		botNum = 0;
	}
}
