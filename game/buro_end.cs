/*
 * Fades in a full-screen texture, keeps the cursor locked, and turns two keys into a final choice:
 * B loads end2 and A loads buro_over.
 */
using UnityEngine;

[System.Serializable]
public class buro_end : MonoBehaviour

{
	public bool ExitUnlocked = false;
	public Texture2D fadeOutTexture;
	public float fadeSpeed = 0.3f;
	public int drawDepth = -1000;
	private float alpha = 1.0f;
	private int fadeDir = -1;

	public void OnGUI() {
		alpha += fadeDir * fadeSpeed * Time.deltaTime;
		alpha = Mathf.Clamp01(alpha);
		Color color = GUI.color;
		color.a = alpha;
		GUI.color = color;
		GUI.depth = drawDepth;
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), fadeOutTexture);
	}

	public void fadeIn() {
		fadeDir = -1;
	}

	public void fadeOut() {
		fadeDir = 1;
	}


	public void Start () {
	alpha = 1;
	fadeIn();
	}

	public void Update ()
	{
	if (Input.GetKeyDown (KeyCode.Escape))
    	Screen.lockCursor = !Screen.lockCursor;

	if (Input.GetMouseButton (0))
    	Screen.lockCursor = true;

		// These checks run every frame with no trigger or ExitUnlocked gate, so the choice is open
		// as soon as the level starts. Holding both keys issues both loads.
		if(Input.GetKey(KeyCode.B))
		{
		Application.LoadLevel("end2");
		}


		if(Input.GetKey(KeyCode.A))
				{
				Application.LoadLevel("buro_over");
				}





		}

}
