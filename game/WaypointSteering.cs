/*
 * When ShouldSteer is 1, moves the Rigidbody straight at waypoint at a fixed speed, stopping
 * within one unit.
 */
using System;
using UnityEngine;

[Serializable]
public class WaypointSteering : MonoBehaviour
{
	public Transform waypoint;
	public float speed = 20;
	public int ShouldSteer;

	public void  Update (){
		var offset=waypoint.position-transform.position;
		var newVelocity = rigidbody.velocity;
		// Any other ShouldSteer value writes the current velocity back unchanged.
		if(ShouldSteer==1){
			if(offset.magnitude<1){
				newVelocity = Vector3.zero;
			}else{
				newVelocity = offset.normalized * speed;
			}
		}
		rigidbody.velocity = newVelocity;
	}
	
	public void  Main (){
	}
}
