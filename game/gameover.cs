/*
 * Releasing space loads the mecanicA scene.
 */
using UnityEngine;

public class gameover : MonoBehaviour {

	void Update()
	{
		if(Input.GetKeyUp("space"))
			Application.LoadLevel("mecanicA");

	}
}
