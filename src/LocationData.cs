/*
 * Serializable pairing of a level prefab with a skybox material.
 */
using UnityEngine;
using System;

[Serializable]
public struct LocationData {
	public GameObject levelPrefab;
	public Material skybox;
}
