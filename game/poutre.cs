/*
 * Drives the rigidbody straight at the waypoint at speed units per second and stops it once within
 * 1 unit. The object lifts itself 200 units when touched by an "allob" object.
 */
using UnityEngine;

[System.Serializable]
public class poutre : MonoBehaviour {
	public Transform waypoint;
	public float speed = 20;
	void OnTriggerEnter(Collider objetInfo){
		if( objetInfo.gameObject.tag == "allob"){
			print(transform.position.y);
			Vector3 pos = transform.position;
			pos.y += 200;
			transform.position = pos;
		}
	}
	
	void Update () {
       if ((waypoint.position-transform.position).magnitude >= 1)
        rigidbody.velocity = (waypoint.position-transform.position).normalized*speed;
        else
        rigidbody.velocity = Vector3.zero;
	}
}
