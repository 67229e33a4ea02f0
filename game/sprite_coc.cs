/*
 * Sets the local x scale to -0.01242464 while left or A is held and to 0.01242464 while right or D
 * is held, turning the object to face that way.
 */
using System;
using UnityEngine;

[Serializable]
public class sprite_coc : MonoBehaviour {  
	public sprite_coc() {
	}
	public virtual  void  Update (){
		if (Input.GetKey("left")) {
			SetScaleX(-0.01242464f);
		}
		if (Input.GetKey("right")) {
			SetScaleX(0.01242464f);
		}
		if (Input.GetKey("a")) {
			SetScaleX(-0.01242464f);
		}
		if (Input.GetKey("d")) {
			SetScaleX(0.01242464f);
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
