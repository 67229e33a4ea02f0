/*
 * Drives a front-wheel car from the Vertical and Horizontal input axes. Engine RPM comes from the
 * front wheels' rpm and the current gear ratio. That RPM picks the gear, sets the audio pitch and
 * divides the engine torque. Trigger tags load the Over or win scene or move the Fini object.
 */
using System;
using UnityEngine;

[Serializable]
public class PlayerCar_Script : MonoBehaviour
{
	public WheelCollider FrontLeftWheel;
	public WheelCollider FrontRightWheel;
	private GameObject Fini;
	public float[] GearRatio = null;
	public int CurrentGear= 0;
	public float EngineTorque= 600.0f;
	public float MaxEngineRPM= 3000.0f;
	public float MinEngineRPM= 1000.0f;
	private float EngineRPM= 0.0f;
	
	
	public PlayerCar_Script () {
		EngineTorque = 600.0f;
		MaxEngineRPM = 3000.0f;
		MinEngineRPM = 1000.0f;
	}
	
	public void  Start (){
		var centerOfMass = rigidbody.centerOfMass;
		// A centre of mass 1.5 below the body's origin makes the car harder to roll over.
		centerOfMass.y=-1.5f;
		rigidbody.centerOfMass=centerOfMass;
	}
	
	public void  Update ()
	{
		// Drag grows with speed: at 50 units per second it is 0.01.
		rigidbody.drag=rigidbody.velocity.magnitude/5000;
		EngineRPM = ((FrontLeftWheel.rpm + FrontRightWheel.rpm)/2)*GearRatio[CurrentGear];
		ShiftGears();
		// Pitch runs from 1 up to a cap of 2. At 1500 RPM with a 3000 maximum, it is 1.5.
		audio.pitch=Mathf.Abs(EngineRPM / MaxEngineRPM) + 1.0f;
		if ( audio.pitch > 2.0f )
			audio.pitch = 2.0f;
		// Torque is split across the two wheels: gear ratio 4 at full throttle gives 600/4/2 = 75
		// per wheel.
		FrontLeftWheel.motorTorque= EngineTorque/GearRatio[CurrentGear]*Input.GetAxis("Vertical")/2;
		FrontRightWheel.motorTorque= EngineTorque/GearRatio[CurrentGear]*Input.GetAxis("Vertical")/2;
		FrontLeftWheel.steerAngle=10*Input.GetAxis("Horizontal");
		FrontRightWheel.steerAngle=10*Input.GetAxis("Horizontal");
	}
	
	public void  ShiftGears (){		
		// Searches from index 0 for the first gear whose ratio keeps the left wheel's rpm below
		// the maximum. If none qualifies, the gear stays.
		if ( EngineRPM >= MaxEngineRPM ) {
			var AppropriateGear=CurrentGear;
			for ( var i = 0; i < GearRatio.Length; i ++ ) {
				if ( FrontLeftWheel.rpm * GearRatio[i] < MaxEngineRPM ) {
					AppropriateGear = i;
					break;
				}
			}
			CurrentGear = AppropriateGear;
		}
		// Searches from the last index down for the first gear that lifts the left wheel's rpm
		// above the minimum.
		if ( EngineRPM <= MinEngineRPM ) {
			var AppropriateGear = CurrentGear;
		for ( var i = GearRatio.Length-1; i >= 0; i -- ) {
				if ( FrontLeftWheel.rpm * GearRatio[i] > MinEngineRPM ) {
					AppropriateGear = i;
					break;
				}
			}
			CurrentGear = AppropriateGear;
		}
	}
	
	public void  OnTriggerEnter ( Collider objetInfo  ){
		if(objetInfo.gameObject.tag=="dead"){
			Application.LoadLevel("Over");
		}
		if(objetInfo.gameObject.tag=="milieu"){
			var position = Fini.transform.position;
			position.x =-120.6f;
			Fini.transform.position=position;

			position = Fini.transform.position;
			position.y =-0.56f;
			Fini.transform.position=position;

			position = Fini.transform.position;
			position.z =-129.7f;
			Fini.transform.position=position;
		}
		if(objetInfo.gameObject.tag=="Finish"){
			Application.LoadLevel("win");
		}
	}
	
	public void  Main (){
		// The milieu trigger moves the Fini object found here.
		Fini = GameObject.Find("Fini");
	}
}
