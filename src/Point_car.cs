/*
 * Holds an editor-assigned array of following GameObjects and has no behavior of its own.
 */
using UnityEngine;

public class Point_car : MonoBehaviour {
	public GameObject [] next;
}
