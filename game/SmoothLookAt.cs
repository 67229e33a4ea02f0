/*
 * Turns this object to face target each frame, either turning gradually or snapping straight to
 * it.
 */
using System;
using UnityEngine;

/// <summary>
/// Smoothlly lookat a target
/// </summary>
[Serializable]
[AddComponentMenu("Camera-Control/Smooth Look At")]
public class SmoothLookAt : MonoBehaviour
{
	public Transform target;
	public float damping = 6.0f;
	public bool smooth = true;
	
	public void  LateUpdate (){	
		// With no target, the rotation is left as is.
		if (target){			
			if(smooth){
				var rotation=Quaternion.LookRotation(target.position-transform.position);
				// At 60 fps and damping 6, each frame covers 10% of the remaining angle.
				transform.rotation=Quaternion.Slerp(transform.rotation,rotation,Time.deltaTime*damping);
			}else{
				transform.LookAt(target);
			}
		}
	}
	
	public void  Start (){
		// Frozen rotation stops physics from turning the body against the look rotation.
		if(rigidbody)
			rigidbody.freezeRotation=true;		
	}
	
	public void  Main (){
	}
}
