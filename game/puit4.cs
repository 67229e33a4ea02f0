/*
 * Matches puit3 except for the answer key: here 3 loads puit-i, and 1, 2 and 4 load p-game_over.
 * The fade starts fully covered and clears at fadeSpeed per second, and tagged triggers teleport
 * this object or switch the scene.
 */
using UnityEngine;
[System.Serializable]
public class puit4 : MonoBehaviour {
	public GameObject aviron;
	public Texture2D fadeOutTexture;
	public float fadeSpeed = 0.3f;
	public int drawDepth = -1000;
	private float alpha = 1.0f;
	private int fadeDir = -1;
	
	/// <summary>
	/// fadeIn and fadeOut only flip fadeDir, and the change shows here on the next GUI pass. For
	/// example, fadeOut from alpha 0 reaches full cover after about 3.3 seconds.
	/// </summary>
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
		if(Input.GetKey(KeyCode.Alpha2))
			{
				
				Application.LoadLevel("p-game_over");
			}
			if(Input.GetKey(KeyCode.Alpha1))
			{
				
				Application.LoadLevel("p-game_over");
			}
			if(Input.GetKey(KeyCode.Alpha4))
			{
				
				Application.LoadLevel("p-game_over");
			}
			if(Input.GetKey(KeyCode.Alpha3))
			{
				
				Application.LoadLevel("puit-i");
			}
		if(Input.GetKeyDown(KeyCode.Escape))
	Screen.lockCursor = !Screen.lockCursor;
	// Re-locking on every frame the left button is held restores the lock after Escape has
	// released the cursor.
	if(Input.GetMouseButton(0))
	Screen.lockCursor = true;
	}
}
