/*
 * Loads a bomb scene from a trigger or from releasing the up or w key. The a tag and both keys
 * load the scene numbered by Level, while tags k1 to k4 go to the next scene number.
 */
using UnityEngine;

[System.Serializable]
public class BombLevelSwitcher : MonoBehaviour {
	
	public int Level = 1;
	void OnTriggerEnter(Collider objetInfo)
	{if (objetInfo.gameObject.tag=="a") {
		// A Level outside 1 to 4 matches no branch, so nothing loads.
		if (Level==1) Application.LoadLevel("bomb1");
		if (Level==2) Application.LoadLevel("bomb2");
		if (Level==3) Application.LoadLevel("bomb3");
		if (Level==4) Application.LoadLevel("bomb4");
	}
	// Each kN tag loads bomb(N+1) whatever Level is, for example k2 loads bomb3.
	if (objetInfo.gameObject.tag=="k1") Application.LoadLevel("bomb2");
	if (objetInfo.gameObject.tag=="k2") Application.LoadLevel("bomb3");
	if (objetInfo.gameObject.tag=="k3") Application.LoadLevel("bomb4");
	if (objetInfo.gameObject.tag=="k4") Application.LoadLevel("bomb5");
	}
	
	void Update () {
		if (Level==1 && Input.GetKeyUp("up")) Application.LoadLevel("bomb1");
		if (Level==2 && Input.GetKeyUp("up")) Application.LoadLevel("bomb2");
		if (Level==3 && Input.GetKeyUp("up")) Application.LoadLevel("bomb3");
		if (Level==4 && Input.GetKeyUp("up")) Application.LoadLevel("bomb4");
		if (Level==1 && Input.GetKeyUp("w")) Application.LoadLevel("bomb1");
		if (Level==2 && Input.GetKeyUp("w")) Application.LoadLevel("bomb2");
		if (Level==3 && Input.GetKeyUp("w")) Application.LoadLevel("bomb3");
		if (Level==4 && Input.GetKeyUp("w")) Application.LoadLevel("bomb4");
	}
}
