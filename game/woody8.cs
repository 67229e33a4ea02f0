/*
 * Fades a full-screen texture from opaque to clear at scene start and loads woody9 when this
 * object's trigger meets an "aviron"-tagged collider. Escape toggles cursor lock, and a held left
 * button keeps it locked.
 */
using System;
using UnityEngine;

[Serializable]
public class woody8 : MonoBehaviour { 
	public Texture2D fadeOutTexture ;
	public float fadeSpeed;
	public int drawDepth;
	float alpha;
	int fadeDir;
	public woody8() {
		fadeSpeed = 0.3f;
		drawDepth = -1000;
		alpha = 1.0f;
		fadeDir = -1;
	}
	public virtual  void  OnGUI (){
		alpha += ((fadeDir * fadeSpeed) * Time.deltaTime);
		alpha = Mathf.Clamp01(alpha);
		GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, alpha);
		GUI.depth = drawDepth;
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), fadeOutTexture);
	}

	public virtual  void  fadeIn (){
		fadeDir = -1;
	}

	public virtual  void  fadeOut (){
		fadeDir = 1;
	}

	public virtual  void  Start (){
		alpha = 1;
		fadeIn();
	}

	public virtual  void  OnTriggerEnter ( Collider objetInfo  ){
		// Colliders with any other tag are ignored, so they trigger no scene load.
		if (objetInfo.gameObject.tag == "aviron") {
			Application.LoadLevel("woody9");
		}
	}

	public virtual  void  Update (){
		if (Input.GetKeyDown(KeyCode.Escape)) {
			Screen.lockCursor=!Screen.lockCursor;
		}
		if (Input.GetMouseButton(0)) {
			Screen.lockCursor=true;
		}
	}

}
