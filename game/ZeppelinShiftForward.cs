/*
 * Drives this rigidbody toward waypoint at speed (20 by default) and stops it within 1 unit. When
 * its trigger meets an "allob"-tagged collider, it jumps 1000 units along +z.
 */
using System;
using UnityEngine;

[Serializable]
public class ZeppelinShiftForward : MonoBehaviour {
	public Transform waypoint ;
	public float speed;
	public ZeppelinShiftForward() {
		speed = 20;
	}
	public virtual  void  OnTriggerEnter ( Collider objetInfo  ){
		if (objetInfo.gameObject.tag == "allob") {
			print(transform.position.x);
			transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z + 1000);
		}
	}

	public virtual  void  Update (){
		Vector3 dir = waypoint.position - transform.position;
		rigidbody.velocity = (( dir.magnitude >= 1 ) ? dir.normalized * speed : Vector3.zero);
	}

}
