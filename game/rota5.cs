/*
 * Turns the object about its local z axis by minus rotationSpeed degrees each frame, so the spin
 * rate follows frame rate.
 */
using UnityEngine;

[System.Serializable]
public class rota5 : MonoBehaviour {
	
	public float rotationSpeed = 3f;
	void Update () {
		transform.Rotate(new Vector3( 0f,  0f,  - rotationSpeed));
	}
}
