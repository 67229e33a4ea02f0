/*
 * While any collider tagged a stays in the trigger, loads the pecheurEnd scene.
 */
using UnityEngine;

[System.Serializable]
public class pecheurFinal : MonoBehaviour {
	
	void Start () {
	}
	
	void OnTriggerStay(Collider objetInfo)
	{if (objetInfo.gameObject.tag=="a") Application.LoadLevel("pecheurEnd");
	}
}
