/*
 * Picks the row on the sibling sprite_compo component from Mode and, in Mode 1, from the movement
 * keys, and flips the local x scale to ±0.0092 for horizontal keys. Modes 2 and 3 force rows 2 and
 * 3 every frame, and Mode values outside 1 to 3 change nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class sprite_crazy : MonoBehaviour {  
	public int Mode;
	public sprite_crazy() {
		Mode = 1;
	}
	public virtual  void  Update (){
		if (Mode == 2) {
			((sprite_compo) GetComponent(typeof(sprite_compo))).rowNumber = 2;
		}
		if (Mode == 3) {
			((sprite_compo) GetComponent(typeof(sprite_compo))).rowNumber = 3;
		}
		if (Mode == 1) {
			// Only this branch writes row 0, so in Mode 1 the row ends at 1 if any of the eight
			// keys is held and at 0 otherwise. With only up held, this sets 0 and the up check
			// then sets 1.
			if (Input.GetKey("left")) {
				SetScaleX(-0.0092f);
				((sprite_compo) GetComponent(typeof(sprite_compo))).rowNumber = 1;
			}
			else {
				((sprite_compo) GetComponent(typeof(sprite_compo))).rowNumber = 0;
			}
			if (Input.GetKey("right")) {
				SetScaleX(0.0092f);
				((sprite_compo) GetComponent(typeof(sprite_compo))).rowNumber = 1;
			}
			if (Input.GetKey("down")) {
				((sprite_compo) GetComponent(typeof(sprite_compo))).rowNumber = 1;
			}
			if (Input.GetKey("up")) {
				((sprite_compo) GetComponent(typeof(sprite_compo))).rowNumber = 1;
			}
			if (Input.GetKey("a")) {
				SetScaleX(-0.0092f);
				((sprite_compo) GetComponent(typeof(sprite_compo))).rowNumber = 1;
			}
			if (Input.GetKey("d")) {
				SetScaleX(0.0092f);
				((sprite_compo) GetComponent(typeof(sprite_compo))).rowNumber = 1;
			}
			if (Input.GetKey("s")) {
				((sprite_compo) GetComponent(typeof(sprite_compo))).rowNumber = 1;
			}
			if (Input.GetKey("w")) {
				((sprite_compo) GetComponent(typeof(sprite_compo))).rowNumber = 1;
			}
		}
	}

	void SetScaleX (float x){
		Vector3 scale = transform.localScale;
		scale.x = x;
		transform.localScale = scale;
	}

}
