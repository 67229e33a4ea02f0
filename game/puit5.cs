/*
 * Fades in like the other well scenes and routes trigger contacts by tag to scenes, including
 * puit-j, puit-k and puit-end, but has no key choice. An "avi" contact loads nothing; instead it
 * retags the aviron object so that a later "aviron" contact loads puit-j.
 */
using UnityEngine;
[System.Serializable]
public class puit5 : MonoBehaviour {
	public GameObject aviron;
	public Texture2D fadeOutTexture;
	public float fadeSpeed = 0.3f;

	public int drawDepth = -1000;
	private float alpha = 1.0f;
	private int fadeDir = -1;
	
	void OnGUI(){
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
		if( objetInfo.gameObject.tag == "avi"){
			// The checks run in order on the current tag. If aviron is the colliding object
			// itself, the next test already sees "aviron" and puit-j loads in this same call.
			aviron.tag = "aviron";
		}
		if( objetInfo.gameObject.tag == "aviron"){
			Application.LoadLevel("puit-j");
		}
		if( objetInfo.gameObject.tag == "aviron2"){
			Application.LoadLevel("puit-e");
		}
		if( objetInfo.gameObject.tag == "allob"){
			Application.LoadLevel("puit-f");
		}
		if( objetInfo.gameObject.tag == "encore"){
			Application.LoadLevel("puit-k");
		}
		if( objetInfo.gameObject.tag == "endy"){
			Application.LoadLevel("puit-end");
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
