/*
 * Gives the skinned mesh a random material from the array at start.
 */
using UnityEngine;

public class meshcganger : MonoBehaviour {
	public SkinnedMeshRenderer meshObj;
	public Material[] mat;
	// Use this for initialization
	void Start () {
		ChangeMaterial(mat[Random.Range(0,mat.Length)]);
	}
	
	public void ChangeMaterial(Material matr)
	{
		meshObj.material = matr;
	}
}
