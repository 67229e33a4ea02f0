/*
 * Fades in a full-screen texture, keeps the cursor locked, and loads levels on trigger contact: a
 * k2-tagged collider loads buroB and a mort-tagged one loads buro_over.
 */
using UnityEngine;

[System.Serializable]
public class buro6 : MonoBehaviour
{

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

	public void OnTriggerEnter(Collider objetInfo)
	{
		// There is no key choice here; touching k2 alone moves on to buroB.
		if(objetInfo.gameObject.tag == "k2")
		{
			Application.LoadLevel("buroB");

		}

		if(objetInfo.gameObject.tag == "mort")
		{
			Application.LoadLevel("buro_over");
		}
	}
	public void Update ()
	{
	if (Input.GetKeyDown (KeyCode.Escape))
    	Screen.lockCursor = !Screen.lockCursor;

	// Holding the left button relocks the cursor after Escape unlocked it.
	if (Input.GetMouseButton (0))
    	Screen.lockCursor = true;
	}
}
