/*
 * Drives this rigidbody toward waypoint at speed (20 by default) until it is within 1 unit. It
 * loads jouet4, jouet5 or jouet8 when its trigger meets a collider tagged "echel", "endy" or
 * "arrow" in turn.
 */
using System;
using UnityEngine;

[Serializable]
public class touc_train : MonoBehaviour {
	public Transform waypoint ;
	public float speed;
	public touc_train() {
		speed = 20;
	}
	public virtual  void  Update (){
		Vector3 dir = waypoint.position - transform.position;
		rigidbody.velocity = (( dir.magnitude >= 1 ) ? dir.normalized * speed : Vector3.zero);
	}

	public virtual  void  OnTriggerEnter ( Collider objetInfo  ){
		if (objetInfo.gameObject.tag == "echel") {
			Application.LoadLevel("jouet4");
		}
		if (objetInfo.gameObject.tag == "endy") {
			Application.LoadLevel("jouet5");
		}
		if (objetInfo.gameObject.tag == "arrow") {
			Application.LoadLevel("jouet8");
		}
	}

}
