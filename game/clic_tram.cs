/*
 * Loads hiver_suite2 when a mouse press on this collider is released.
 */
using UnityEngine;

public class clic_tram : MonoBehaviour {


	void OnMouseUp () {
		
		Application.LoadLevel("hiver_suite2");
	
		
		

	}

 }
