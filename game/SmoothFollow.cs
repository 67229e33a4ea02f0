/*
 * Each frame, after other updates, eases the camera to a spot behind and above the target, damping
 * yaw and height separately, then aims it at the target.
 */
using UnityEngine;
[System.Serializable]
[AddComponentMenu("Camera-Control/Smooth Follow")]
public class SmoothFollow : MonoBehaviour {
public Transform target;
public float distance= 10.0f;
public float height =  5.0f;
public float heightDamping= 2.0f;
public float rotationDamping= 3.0f;
void  LateUpdate (){
if (!target)
return;
var wantedRotationAngle = target.eulerAngles.y;
var wantedHeight= target.position.y + height;
var currentRotationAngle = transform.eulerAngles.y;
var currentHeight = transform.position.y;
// Damping times frame time is the lerp fraction: 3 at 0.02 s closes 6% of the yaw gap, and
// LerpAngle wraps across 360.
currentRotationAngle = Mathf.LerpAngle (currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);
var currentRotation = Quaternion.Euler (0, currentRotationAngle, 0);
transform.position = target.position;
// Only the smoothed yaw sets the offset, so the target's pitch and roll never tilt the camera.
transform.position -= currentRotation * Vector3.forward * distance;
Vector3 position = transform.position;
position.y = currentHeight;
transform.position = position;
transform.LookAt (target);
}
}
