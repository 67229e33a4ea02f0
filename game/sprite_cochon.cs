/*
 * Sets the local x scale to 0.1279525 while left or A is held and to -0.1279525 while right or D
 * is held, so the sign is the reverse of the key direction.
 */
using System;
using UnityEngine;

[Serializable]
public class sprite_cochon : MonoBehaviour {  	
	public sprite_cochon() {
	}
	public virtual  void  Update (){
		if (Input.GetKey("left")) {
			SetScaleX(0.1279525f);
		}
		if (Input.GetKey("right")) {
			SetScaleX(-0.1279525f);
		}
		if (Input.GetKey("a")) {
			SetScaleX(0.1279525f);
		}
		if (Input.GetKey("d")) {
			SetScaleX(-0.1279525f);
		}
	}

	/// <summary>
	/// localScale is a struct, so x is edited on a copy and written back.
	/// </summary>
	void SetScaleX (float x){
		Vector3 scale = transform.localScale;
		scale.x = x;
		transform.localScale = scale;
	}

}
