// Stand-in for the engine's standard-assets CharacterMotor script, which the game does not hold:
// a small working replacement with only what the game calls. Each frame it walks the object's
// CharacterController along inputMoveDirection.
using UnityEngine;

[RequireComponent(typeof(CharacterController))]
public class CharacterMotor : MonoBehaviour
{
	const float walkSpeed = 6f;

	public Vector3 inputMoveDirection = Vector3.zero;

	// The rope flag that crazy and crazy_blue set on the hero's motor: 1 while walking, 2 on the
	// rope. This replacement has no gravity, so the flag changes nothing in how it walks.
	public int grano = 1;

	void Update()
	{
		CharacterController controller = GetComponent<CharacterController>();
		if (controller != null && controller.enabled)
			controller.Move(inputMoveDirection * walkSpeed * Time.deltaTime);
	}
}
