/*
 * Holds a hero reference, but its start, update and trigger handlers do nothing.
 */
using UnityEngine;

[System.Serializable]
public class noe_touch : MonoBehaviour {
	
	public GameObject hero;
	void Start () {
		
	}
	
	void Update () {
		
	}
	
	void OnTriggerEnter(Collider objetInfo)
	{
	}
}
