/*
 * Keeps a camera behind its target at a fixed horizontal distance and eases its yaw and height
 * toward the target's each frame, then aims it at the target. It runs in LateUpdate so the target
 * has already moved this frame.
 */
using System;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
[AddComponentMenu("Camera-Control/Smooth Follow")]
public class SmoothFollow2 : MonoBehaviour
{
	public Transform target;
	public float distance = 10f;
	public float height = 5f;
	public float heightDamping = 2f;
	public float rotationDamping = 3f;

	public void LateUpdate()
	{
		if (!target) return;
		float wantedRotationAngle = target.eulerAngles.y;
		float wantedHeight = target.position.y + height;
		float currentRotationAngle = transform.eulerAngles.y;
		float currentHeight = transform.position.y;
		// The factor is damping times frame time; with rotationDamping 3 at 0.02 s, 6% of the gap
		// closes per frame. LerpAngle takes the shorter way around 360.
		currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
		currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * Time.deltaTime);
		Quaternion rotation = Quaternion.Euler(0f, currentRotationAngle, 0f);
		transform.position = target.position;
		transform.position -= rotation * Vector3.forward * distance;
		Vector3 position = transform.position;
		// Height is set after backing off, so distance is measured horizontally only.
		position.y = currentHeight;
		transform.position = position;
		transform.LookAt(target);
	}
}
