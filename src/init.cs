/*
 * Spawns one copy of the assigned prefab on Awake.
 */
using UnityEngine;

public class init : MonoBehaviour {
	public GameObject prefab;
	
	void Awake()
	{
		Instantiate(prefab);
	}
}
