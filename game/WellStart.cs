/*
 * Fades a full-screen texture from opaque to clear when the scene starts. On trigger contact it
 * either moves this object to fixed coordinates or loads another scene, chosen by the other
 * collider's tag. Update keeps the cursor locked while the left mouse button is held, and Escape
 * toggles the lock.
 */
using UnityEngine;

[System.Serializable]
public class WellStart : MonoBehaviour {
	public GameObject aviron;
	public Texture2D fadeOutTexture;
	public float fadeSpeed = 0.3f;
	public int drawDepth = -1000;
	private float alpha = 1.0f;
	private int fadeDir = -1;
	
	void OnGUI(){
	// With fadeDir at -1 and fadeSpeed at 0.3, alpha falls from 1 toward 0 by 0.3 per second of
	// frame time, which takes about 3.3 seconds. The clamp then holds it at 0, so the texture
	// stays drawn but invisible.
	alpha += fadeDir * fadeSpeed * Time.deltaTime;
	alpha = Mathf.Clamp01(alpha);
	
	GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, alpha);
	GUI.depth = drawDepth;
	GUI.DrawTexture(new Rect(0,0, Screen.width, Screen.height), fadeOutTexture);
	}
	
	public void fadeIn(){
	fadeDir = -1;
	}
	
	public void fadeOut(){
	fadeDir = 1;
	}
	
	void Start(){
	alpha = 1;
	fadeIn();
	}
	
	void OnTriggerEnter(Collider objetInfo){
		if( objetInfo.gameObject.tag == "echel"){
			Vector3 pos = transform.position;
			pos.y = 20;
			pos.x = 509;
			pos.z = 1156;
			transform.position = pos;
		}
		if( objetInfo.gameObject.tag == "aviron"){
			Application.LoadLevel("puit-b");
		}
		if( objetInfo.gameObject.tag == "avi"){
			Application.LoadLevel("puit-c");
		}
		if( objetInfo.gameObject.tag == "aviron2"){
			Application.LoadLevel("puit-e");
		}
		if( objetInfo.gameObject.tag == "allob"){
			Application.LoadLevel("puit-f");
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown(KeyCode.Escape))
	Screen.lockCursor = !Screen.lockCursor;
	if(Input.GetMouseButton(0))
	Screen.lockCursor = true;
	}
}
