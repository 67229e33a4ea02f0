/*
 * Loads a scene while a number key from 1 to 5 is held: key 3 loads falaise16 and the other four
 * keys load falaise11.
 */
using UnityEngine;

public class LevelKeySelector : MonoBehaviour {
	
	// Update is called once per frame
	void Update () 
	{
		if(Input.GetKey(KeyCode.Alpha1)) 
			Application.LoadLevel("falaise11");
		
		if(Input.GetKey(KeyCode.Alpha2)) 
			Application.LoadLevel("falaise11");
		
		if(Input.GetKey(KeyCode.Alpha3)) 
			Application.LoadLevel("falaise16");
		
		if(Input.GetKey(KeyCode.Alpha4)) 
			Application.LoadLevel("falaise11");
		
		if(Input.GetKey(KeyCode.Alpha5)) 
			Application.LoadLevel("falaise11");
	}
}
