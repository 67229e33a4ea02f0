using UnityEngine;

[AddComponentMenu("Character/FPS Input Controller")]
[RequireComponent(typeof(CharacterMotor))]
public class fps2b : MonoBehaviour {
	private CharacterMotor motor;
	
	public void Awake () {
		motor = GetComponent<CharacterMotor>();
	}
	
	/// <summary>
	/// Only the horizontal axis is read, so this controller moves the character sideways and never
	/// forward.
	/// </summary>
	public void Update () {
		// Get the input vector from keyboard or analog stick
		
		var directionVector = new Vector3(Input.GetAxis("Horizontal"), 0, 0);
		
	
		if (directionVector != Vector3.zero) {
			// Get the length of the directon vector and then normalize it
			// Dividing by the length is cheaper than normalizing when we already have the length anyway
			var directionLength = directionVector.magnitude;
			// With one axis the normalized vector is just plus or minus 1 on x; an input of 0.5
			// becomes 0.25 after squaring, and full input stays 1.
			directionVector = directionVector / directionLength;
			
			// Make sure the length is no bigger than 1
			directionLength = Mathf.Min(1, directionLength);
			
			// Make the input vector more sensitive towards the extremes and less sensitive in the middle
			// This makes it easier to control slow speeds when using analog sticks
			directionLength = directionLength * directionLength;
			
			// Multiply the normalized direction vector by the modified length
			directionVector = directionVector * directionLength;
		}
		
	
		// Rotating by the transform turns local input into a world direction for the
		// CharacterMotor.
		motor.inputMoveDirection = transform.rotation * directionVector;
		
	}
}
