/*
 * Loads a nos scene picked by the tag of whatever enters the trigger; any other tag loads nothing.
 */
using UnityEngine;

[System.Serializable]
public class nostalgie : MonoBehaviour {
	
	void OnTriggerEnter(Collider objetInfo)
	{if (objetInfo.gameObject.tag=="a") Application.LoadLevel("nos1b");
	if (objetInfo.gameObject.tag=="b") Application.LoadLevel("nos2");
	if (objetInfo.gameObject.tag=="c") Application.LoadLevel("nos3");
	if (objetInfo.gameObject.tag=="d") Application.LoadLevel("nos4");
	if (objetInfo.gameObject.tag=="e") Application.LoadLevel("nos5");
	if (objetInfo.gameObject.tag=="f") Application.LoadLevel("nos6");
	if (objetInfo.gameObject.tag=="g") Application.LoadLevel("nos7");
	if (objetInfo.gameObject.tag=="h") Application.LoadLevel("nos8");
	if (objetInfo.gameObject.tag=="j") Application.LoadLevel("nos9");
	if (objetInfo.gameObject.tag=="k") Application.LoadLevel("nos10");
	}
}
