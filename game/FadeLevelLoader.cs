/*
 * Fades a full-screen texture from opaque to clear when the scene starts, loads a named scene when
 * this object's trigger touches a collider with one of five tags, and toggles cursor lock. fadeIn
 * and fadeOut only set the direction, and OnGUI applies it on its next call.
 */
using System;
using UnityEngine;

[Serializable]
public class FadeLevelLoader : MonoBehaviour { 
	public Texture2D fadeOutTexture ;
	public float fadeSpeed;
	public int drawDepth;
	float alpha;
	int fadeDir;
	public FadeLevelLoader() {
		fadeSpeed = 0.3f;
		drawDepth = -1000;
		alpha = 1.0f;
		fadeDir = -1;
	}
	public virtual  void  OnGUI (){
		// With fadeSpeed 0.3, alpha falls from 1 to 0 over about 3.3 seconds of accumulated
		// deltaTime, and Clamp01 then holds it at 0.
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
		if (objetInfo.gameObject.tag == "flut") {
			Application.LoadLevel("end2");
		}
		if (objetInfo.gameObject.tag == "aviron") {
			Application.LoadLevel("jouet7");
		}
		if (objetInfo.gameObject.tag == "avi") {
			Application.LoadLevel("jouet2");
		}
		if (objetInfo.gameObject.tag == "encore") {
			Application.LoadLevel("jouet6");
		}
		if (objetInfo.gameObject.tag == "allob") {
			Application.LoadLevel("jouet3");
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
