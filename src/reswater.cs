/*
 * When an object named point_car enters, it has a 1-in-50 chance to spawn the prefab within half a
 * unit of it in x and z.
 */
using UnityEngine;

public class reswater : MonoBehaviour {
	public GameObject prefab;
	// Use this for initialization
	void Start () {
	
	}
	void OnTriggerEnter(Collider col)
	{
		if(col.name == "point_car")
		{
			if(Random.Range(0,50) == 2)
			{
				GameObject spawned = Instantiate(prefab);
				spawned.transform.position = new Vector3(Random.Range(col.transform.position.x-0.5f,col.transform.position.x+0.5f),col.transform.position.y,Random.Range(col.transform.position.z-0.5f,col.transform.position.z+0.5f));
			}
		}
	}
}
