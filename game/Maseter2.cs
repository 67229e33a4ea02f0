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
		// With an empty list the component disables itself, so FixedUpdate and Update never index
		// the array.
		if(waypoints.Length<=0){
			Debug.Log("No waypoints on "+name);
			enabled=false;
		}
		targetwaypoint=0;
		// With a Rigidbody the heading drives its velocity; otherwise the position is moved
		// directly.
		if(rigidbody!=null){
			useRigidbody=true;
			rigidmember=rigidbody;
		}else
			useRigidbody=false;
	}
	
	public void  FixedUpdate (){
		targetHeading=waypoints[targetwaypoint].position-xform.position;
		// Inside FixedUpdate, deltaTime is the fixed step. At the default 0.02 s, the heading
		// moves 2% of the way toward the target each step. The target heading is not normalized,
		// so movement is faster when the waypoint is farther away.
		currentHeading=Vector3.Lerp(currentHeading,targetHeading,Time.deltaTime);
	}
	
	public void  Update (){
		if(useRigidbody)
			rigidmember.velocity=currentHeading*speed;
		else
			xform.position+=currentHeading*speed*Time.deltaTime;
		if(faceHeading)
			xform.LookAt(xform.position+currentHeading);
		// On reaching a waypoint the index advances. After the last one it resets to 0 and the
		// component stops unless loop is set.
		if(Vector3.Distance(xform.position,waypoints[targetwaypoint].position)<=waypointRadius){
			// This overrides the 1.2 set by the nospeed trigger.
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
		// Lines join consecutive waypoints only; no segment closes the loop.
		for(var c=0;c<waypoints.Length;c++){
			var pos=waypoints[c].position;
			if(c>0){
				var prev=waypoints[c-1].position;
				Gizmos.DrawLine(prev,pos);
			}
		}
	}
	
	/// <summary>
	/// The markers form a chain. milieu3 places fini3, Finish3 places fini4 and removes fini3, and
	/// Finish4 places fini5 and removes fini4. Each marker moves only after the previous one has
	/// been touched.
	/// </summary>
	public void  OnTriggerEnter ( Collider objetInfo  ){
		if(objetInfo.gameObject.tag=="milieu3"){
			// Axes are written one at a time; fini3 ends at (760, 0, 549).
			var position_nouvelle1 = 760;
			var position_nouvelle2 = fini3.transform.position;
			position_nouvelle2.x =position_nouvelle1;
			fini3.transform.position=position_nouvelle2;
			var position_nouvelle3 = 0;
			var position_nouvelle4 = fini3.transform.position;
			position_nouvelle4.y =position_nouvelle3;
			fini3.transform.position=position_nouvelle4;
			var position_nouvelle5 = 549;
			var position_nouvelle6 = fini3.transform.position;
			position_nouvelle6.z =position_nouvelle5;
			fini3.transform.position=position_nouvelle6;
			Destroy(milieu3);
		}
		if(objetInfo.gameObject.tag=="Finish3"){
			var position_nouvelle7 = 612;
			var position_nouvelle8 = fini4.transform.position;
			position_nouvelle8.x =position_nouvelle7;
			fini4.transform.position=position_nouvelle8;
			var position_nouvelle9 = 0;
			var position_nouvelle10 = fini4.transform.position;
			position_nouvelle10.y =position_nouvelle9;
			fini4.transform.position=position_nouvelle10;
			var position_nouvelle11 = 157;
			var position_nouvelle12 = fini4.transform.position;
			position_nouvelle12.z =position_nouvelle11;
			fini4.transform.position=position_nouvelle12;
			Destroy(fini3);
		}
		if(objetInfo.gameObject.tag=="Finish4"){
			var position_nouvelle13 = 534.8f;
			var position_nouvelle14 = fini5.transform.position;
			position_nouvelle14.x =position_nouvelle13;
			fini5.transform.position=position_nouvelle14;
			var position_nouvelle15 = 24.7f;
			var position_nouvelle16 = fini5.transform.position;
			position_nouvelle16.y =position_nouvelle15;
			fini5.transform.position=position_nouvelle16;
			var position_nouvelle17 = 140.9f;
			var position_nouvelle18 = fini5.transform.position;
			position_nouvelle18.z =position_nouvelle17;
			fini5.transform.position=position_nouvelle18;
			Destroy(fini4);
		}
		// The last marker removes the score display and the hero, switches to SecondCamera and
		// destroys the other two cameras.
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
		// Markers are looked up by name; the triggers above act on these references.
		milieu3 = GameObject.Find("milieu3");
		fini3 = GameObject.Find("fini3");
		fini4 = GameObject.Find("fini4");
		fini5 = GameObject.Find("fini5");
		cam_score = (cam_score) gameObject.GetComponent("cam_score");
	}
}
