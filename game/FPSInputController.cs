/*
 * Feeds the vertical input axis, rotated by this object's rotation, to the CharacterMotor on the
 * same object each frame.
 */
using System;
using UnityEngine;

[System.Serializable]
[UnityEngine.RequireComponent(typeof(CharacterMotor))]
[UnityEngine.AddComponentMenu("Character/FPS Input Controller")]
public class FPSInputController : UnityEngine.MonoBehaviour
{
	private CharacterMotor motor;
	public int NormalizeMode;
	public virtual void Awake()
	{
		motor = (CharacterMotor)this.GetComponent(typeof(CharacterMotor));
	}

	public virtual void Update()
	{
		UnityEngine.Vector3 direction = new UnityEngine.Vector3(0, UnityEngine.Input.GetAxis("Vertical"), 0);
		// NormalizeMode 1 squares the clamped length, so axis 0.5 becomes 0.25 and axis -1 stays
		// -1. A zero vector skips this branch, which avoids dividing by zero.
		if(NormalizeMode == 1 && direction != UnityEngine.Vector3.zero)
		{
			float length = direction.magnitude;
			direction /= length;
			length = UnityEngine.Mathf.Min(1, length);
			length *= length;
			direction *= length;
		}
		motor.inputMoveDirection = this.transform.rotation * direction;
	}

	public virtual void Main()
	{
	}
}
