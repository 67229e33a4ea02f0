/*
 * Drives this object along the waypoints array and runs a chain of checkpoint triggers.
 * FixedUpdate eases the heading toward the current waypoint, and Update moves along it and
 * advances the index on arrival. Each checkpoint trigger moves the next checkpoint into place and
 * destroys the one just passed. The final trigger swaps cameras and ends the run. The trigger
 * handler uses the objects that Main looks up by name.
 */
using System;
using UnityEngine;

[Serializable]
public class Maseter2 : MonoBehaviour
{
	public GameObject FirstCamera;
	public GameObject SecondCamera;
	public GameObject ThirdCamera;
	public GameObject hero;
	private GameObject milieu3;
	private GameObject fini3;
	private GameObject fini4;
	private GameObject fini5;
	public Transform[] waypoints= null;
	public float waypointRadius= 1.5f;
	public float damping= .1f;
	public bool loop= false;
	public float speed= 2.0f;
	public bool faceHeading= true; // Should localRotation snap to face heading?
	public cam_score cam_score;
	private Vector3 targetHeading;
	private Vector3 currentHeading= new Vector3(0,0,0);
	private int targetwaypoint;
	private Transform xform;
	private bool useRigidbody;
	private Rigidbody rigidmember;  // Rigidbody component (if any) attached to this transform
	
	public Maseter2 () {
		waypointRadius = 1.5f;
		damping = .1f;
		speed = 2.0f;
		faceHeading = true;
	}
	
	public void  Start (){
		xform=transform;
		currentHeading=xform.forward;
		// An empty array disables the component, so FixedUpdate and Update stop.
		if(waypoints.Length<=0){
			Debug.Log("No waypoints on "+name);
			enabled=false;
		}
		targetwaypoint=0;
		// Movement goes through the Rigidbody's velocity when there is one, and through the
		// transform position otherwise.
		if(rigidbody!=null){
			useRigidbody=true;
			rigidmember=rigidbody;
		}else
			useRigidbody=false;
	}
	
	public void  FixedUpdate (){
		// The heading is not normalized, so its length is the distance to the waypoint. It is
		// later multiplied by speed: a waypoint 10 units away at speed 2 tends toward 20 units per
		// second.
		targetHeading=waypoints[targetwaypoint].position-xform.position;
		// With a 0.02 s fixed step, the heading moves 2% of the way toward the target each step.
		currentHeading=Vector3.Lerp(currentHeading,targetHeading,Time.deltaTime);
	}
	
	public void  Update (){
		if(useRigidbody)
			rigidmember.velocity=currentHeading*speed;
		else
			xform.position+=currentHeading*speed*Time.deltaTime;
		if(faceHeading)
			xform.LookAt(xform.position+currentHeading);
		// Arrival resets speed to 3 and moves on to the next waypoint. Passing the last one wraps
		// to index 0, and the component stops unless loop is set.
		if(Vector3.Distance(xform.position,waypoints[targetwaypoint].position)<=waypointRadius){
			speed=3;
			targetwaypoint++;
			if(targetwaypoint>=waypoints.Length){
				targetwaypoint=0;
				if(!loop)
					enabled=false;
			}
		}
	}
	
	public void  OnDrawGizmos (){
		Gizmos.color=Color.red;
		// Lines join each waypoint to the one before it. The last is not joined back to the first.
		for(var c=0;c<waypoints.Length;c++){
			var pos=waypoints[c].position;
			if(c>0){
				var prev=waypoints[c-1].position;
				Gizmos.DrawLine(prev,pos);
			}
		}
	}
	
	public void  OnTriggerEnter ( Collider objetInfo  ){
		// Each axis of the checkpoint's position is set in turn, because a position's fields can't
		// be assigned in place.
		if(objetInfo.gameObject.tag=="milieu3"){
			var position = fini3.transform.position;
			position.x =760;
			fini3.transform.position=position;
			position = fini3.transform.position;
			position.y =0;
			fini3.transform.position=position;
			position = fini3.transform.position;
			position.z =549;
			fini3.transform.position=position;
			Destroy(milieu3);
		}
		// Each checkpoint moves the next one into place, so fini3, fini4 and fini5 must be reached
		// in that order.
		if(objetInfo.gameObject.tag=="Finish3"){
			var position = fini4.transform.position;
			position.x =612;
			fini4.transform.position=position;
			position = fini4.transform.position;
			position.y =0;
			fini4.transform.position=position;
			position = fini4.transform.position;
			position.z =157;
			fini4.transform.position=position;
			Destroy(fini3);
		}
		if(objetInfo.gameObject.tag=="Finish4"){
			var position = fini5.transform.position;
			position.x =534.8f;
			fini5.transform.position=position;
			position = fini5.transform.position;
			position.y =24.7f;
			fini5.transform.position=position;
			position = fini5.transform.position;
			position.z =140.9f;
			fini5.transform.position=position;
			Destroy(fini4);
		}
		// The last checkpoint removes the score display, the first and third cameras and the hero,
		// and leaves the second camera active.
		if(objetInfo.gameObject.tag=="Finish5"){
			Destroy(cam_score);
			SecondCamera.active=true;
			Destroy(FirstCamera);
			Destroy(ThirdCamera);
			Destroy(hero);
		}
		if(objetInfo.gameObject.tag=="nospeed"){
			speed=1.2f;
		}
	}
	
	public void  Main (){
		// The trigger handler reads milieu3, fini3, fini4 and fini5, which are found here by name.
		milieu3 = GameObject.Find("milieu3");
		fini3 = GameObject.Find("fini3");
		fini4 = GameObject.Find("fini4");
		fini5 = GameObject.Find("fini5");
		cam_score = (cam_score) gameObject.GetComponent("cam_score");
	}
}
