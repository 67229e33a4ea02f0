/*
 * Moves a CharacterController each frame from the Horizontal and Vertical axes, with the vertical
 * part replaced by gravity times frame time. Space sets gravity to 156 on press and 90 on release.
 * When StartPhase becomes 2, a coroutine shows voleanim and hides WalkingObject. Five seconds
 * later it disables the voler component on hero, enables mott, and swaps the two objects back
 * while hiding coller.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using Boo.Lang;
using Boo.Lang.Builtins;
[Serializable()]
public class voler : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject personnage;
	public UnityEngine.Component mott;
	public UnityEngine.GameObject hero;
	public float speed;
	public float jumpSpeed;
	public float gravity;
	public float rotationSpeed;
	private UnityEngine.Vector3 moveDirection;
	public int StartPhase;
	public UnityEngine.GameObject voleanim;
	public UnityEngine.GameObject WalkingObject;
	public UnityEngine.GameObject coller;
	public voler()
	{
		speed = 4.0f;
		jumpSpeed = 8.0f;
		// gravity starts at -2 and becomes positive after any space press, which gives upward
		// motion.
		gravity = -2.0f;
		rotationSpeed = 50.0f;
		moveDirection = UnityEngine.Vector3.zero;
		StartPhase = 1;
	}
	public virtual IEnumerator  PlayFlightSequence()
	{
		UnityEngine.CharacterController controller = (UnityEngine.CharacterController) this.GetComponent(typeof(UnityEngine.CharacterController));
		voleanim.active = true;
		WalkingObject.active = false;
		// StartPhase goes back to 1 at once, so Update starts this coroutine once per flight.
		StartPhase = 1;
		yield return new UnityEngine.WaitForSeconds(5);
		UnityEngine.Component ScriptDeMouv2 = hero.GetComponent("voler");
		// Disabling hero's voler component stops its Update, so if hero is this object, flight
		// control ends here.
		RuntimeServices.SetProperty(ScriptDeMouv2, "enabled", false);
		RuntimeServices.SetProperty(mott, "enabled", true);
		voleanim.active = false;
		WalkingObject.active = true;
		coller.active = false;
	}
	public virtual void  Update()
	{
		UnityEngine.CharacterController controller = (UnityEngine.CharacterController) this.GetComponent(typeof(UnityEngine.CharacterController));
		float directionHorizontale = UnityEngine.Input.GetAxis("Horizontal") * rotationSpeed;
		this.transform.Rotate(0, 0, 0);
		if (StartPhase == 2)
		{
			StartCoroutine_Auto(PlayFlightSequence());
		}
		if (UnityEngine.Input.GetKeyDown("space"))
		{
			gravity = 156;
		}
		if (UnityEngine.Input.GetKeyUp("space"))
		{
			gravity = 90;
		}
		// Horizontal feeds both x and y; the vector is then turned into world space and scaled by
		// speed.
		moveDirection = new UnityEngine.Vector3(UnityEngine.Input.GetAxis("Horizontal"), UnityEngine.Input.GetAxis("Horizontal"), UnityEngine.Input.GetAxis("Vertical"));
		moveDirection = this.transform.TransformDirection(moveDirection);
		moveDirection *= speed;
		if (UnityEngine.Input.GetButton("Jump"))
		{
			moveDirection.y = jumpSpeed;
		}
		// y becomes gravity times deltaTime, for example 156 × 1/60 = 2.6, and Move multiplies it
		// by deltaTime again, giving about 0.043 units per frame.
		moveDirection.y = gravity * UnityEngine.Time.deltaTime;
		controller.Move(moveDirection * UnityEngine.Time.deltaTime);
	}
	public virtual void  Main()
	{
	}
}
