// Stand-in for the engine's standard-assets CharacterMotor script, which the game does not hold:
// a small working replacement with only what the game calls. Each frame it walks the object's
// CharacterController along inputMoveDirection.
using UnityEngine;

[RequireComponent(typeof(CharacterController))]
public class CharacterMotor : MonoBehaviour
{
	const float walkSpeed = 6f;

	public Vector3 inputMoveDirection = Vector3.zero;

	void Update()
	{
		CharacterController controller = GetComponent<CharacterController>();
		if (controller != null && controller.enabled)
			controller.Move(inputMoveDirection * walkSpeed * Time.deltaTime);
	}
}
