/*
 * Fades a full-screen texture out as the scene opens, and turns a number key into the next scene:
 * 2 loads p-game_over and 1 loads puit-d. Escape toggles the cursor lock, and holding the left
 * mouse button locks it.
 */
using UnityEngine;

public partial class puit2 : MonoBehaviour {
	public GameObject aviron;
	public Texture2D fadeOutTexture;
	public float fadeSpeed = 0.3f;
	public int drawDepth = -1000;
	private float alpha = 1.0f;
	private int fadeDir = -1;
	
	void OnGUI(){
	// alpha starts at 1 and falls by 0.3 per second of frame time, so it reaches 0 after about 3.3
	// seconds.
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
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKey(KeyCode.Alpha2))
			{
				
				Application.LoadLevel("p-game_over");
			}
		if(Input.GetKey(KeyCode.Alpha1))
			{
				
				Application.LoadLevel("puit-d");
			}
		if(Input.GetKeyDown(KeyCode.Escape))
	Screen.lockCursor = !Screen.lockCursor;
	if(Input.GetMouseButton(0))
	Screen.lockCursor = true;
	}
}
