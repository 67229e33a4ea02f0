using System;
using UnityEngine;

[Serializable]
public class AI_test : MonoBehaviour
{
	public GameObject waypointContainer;
	private UnityScript.Lang.Array waypoints;
	private int currentWaypoint= 0;
	public AudioClip contacter;
	public AudioClip folii;
	public float speed= 10.0f;
	public float yRotation= 5;
	public float jumpSpeedy= 8.0f;
	public float gravityy= 20.0f;
	public int jety= 300;
	public float obliy;
	public float ForwardSpeed;
	private float inputSteer= 0;
	
		/// <summary>
		/// ForwardSpeed comes out as 12 here, computed from the speed of 10 set just above.
		/// </summary>
		public AI_test () {
		speed = 10.0f;
		yRotation = 5;
		jumpSpeedy = 8.0f;
		gravityy = 20.0f;
		jety = 300;
		ForwardSpeed =speed+2;
	}
	
	public void  Start (){
		GetWaypoints();
	}
	
	public void  Update (){
		// The heading turns toward the waypoint as the craft does with its arrows: inputSteer, worked
		// out last frame, is added to yRotation.
		yRotation+=inputSteer;
		transform.eulerAngles=new Vector3(0,yRotation,obliy);
		var controller=(CharacterController)GetComponent(typeof(CharacterController));
		var moveDirection=new Vector3(0,0,ForwardSpeed);
		moveDirection=transform.TransformDirection(moveDirection);
		moveDirection*=speed;
		if(speed>0){
			// Speed drains by 5 per second, so the default 10 drops under 1 after about 1.8 s. The
			// last step can leave it slightly below 0.
			speed-=Time.deltaTime*5;
		}
		if(speed<1){
			moveDirection.x=speed/10;
		}
		NavigateTowardsWaypoint();
		controller.Move(moveDirection*Time.deltaTime);
	}
		
	public void  GetWaypoints (){
		var wpList = (UnityScript.Lang.Array) waypointContainer.GetComponentsInChildren(typeof(Transform));
		waypoints = new UnityScript.Lang.Array();
		foreach(Transform t in wpList) {
			// GetComponentsInChildren also returns the container's own transform, which is skipped
			// so only its children become waypoints.
			if (t!=waypointContainer.transform){		
				waypoints[waypoints.length] =t ;
			}
		}
	}

	public void  NavigateTowardsWaypoint (){
		// The waypoint's height is replaced with this object's own y, so steering and the arrival
		// distance ignore vertical offset.
		var wayPointTemp		=transform.InverseTransformPoint(new Vector3( ((Transform)waypoints[currentWaypoint]).position.x,transform.position.y,((Transform)waypoints[currentWaypoint]).position.z));
		// The ratio lies in [-1, 1]: negative when the waypoint is to the left, positive to the
		// right.
		inputSteer		= wayPointTemp.x/wayPointTemp.magnitude;
		// Within 40 units the next waypoint is taken, wrapping to 0 after the last one.
		if(wayPointTemp.magnitude < 40){
			currentWaypoint++;
				if(currentWaypoint >= waypoints.length) {
				currentWaypoint = 0;
			}	
		}
	}

	public void  OnTriggerEnter ( Collider objetInfo  ){
		if(objetInfo.gameObject.tag=="ove"){
			Application.LoadLevel("Over");
		}
		// A hit tilts the vehicle 48 degrees on z until the next Update, shifts it 48 units along
		// world x, cuts speed by 20 and plays the contact clip.
		if(objetInfo.gameObject.tag=="boum"){
			var rotation = transform.eulerAngles;
			rotation.z-=48;
			transform.eulerAngles=rotation;
			var position = transform.position;
			position.x-=48;
			transform.position=position;
			speed -= 20;
			audio.PlayOneShot(contacter);
		}
	}
	
	public void  Main (){
	}
}
