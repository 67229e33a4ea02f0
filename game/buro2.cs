/*
 * Drives one level's fade-in overlay, cursor lock and exit choice. OnGUI thins a full-screen
 * texture from opaque to clear after Start sets alpha to 1. When a k1-tagged collider enters the
 * trigger, pass moves to a fixed spot and ExitUnlocked is set. Update then maps digit keys to a
 * level load until k1 leaves. A mort-tagged contact loads buro_over at once.
 */
using UnityEngine;

[System.Serializable]
public class buro2 : MonoBehaviour
{
	public GameObject pass;
	public bool ExitUnlocked = false;
	public Texture2D fadeOutTexture;
	public float fadeSpeed = 0.3f;
	public int drawDepth = -1000;
	private float alpha = 1.0f;
	private int fadeDir = -1;

	public void OnGUI() {
		// With fadeSpeed 0.3 and fadeDir -1, alpha falls 0.3 per second, so it goes from 1 to 0 in
		// about 3.3 seconds, and Clamp01 then holds it at 0.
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
		if(objetInfo.gameObject.tag == "k1")
		{
			Vector3 position = pass.transform.position;
			position.y = 37.24147f;
			position.x = 289.8196f;
			position.z = -78.01293f;
			pass.transform.position = position;
			ExitUnlocked=true;
		}

		if(objetInfo.gameObject.tag == "mort")
		{
			Application.LoadLevel("buro_over");
		}
	}
	public void OnTriggerExit(Collider objetInfo)
	{
		if(objetInfo.gameObject.tag == "k1")
		{
			Vector3 position = pass.transform.position;
			position.y = -31.7009f;
			position.x = 0;
			position.z = -478.01294f;
			pass.transform.position = position;
			ExitUnlocked=false;
		}
	}
	public void Update ()
	{
	if (Input.GetKeyDown (KeyCode.Escape))
    	Screen.lockCursor = !Screen.lockCursor;

	// This runs after the Escape toggle, so a held left button relocks the cursor even in a frame
	// where Escape unlocked it.
	if (Input.GetMouseButton (0))
    	Screen.lockCursor = true;

		if	(ExitUnlocked==true)
		{
			// Only Alpha3 leads to buroA3, and every other digit loads buro_over.
			if(Input.GetKey(KeyCode.Alpha3))
			{
			Application.LoadLevel("buroA3");
			}

			if(Input.GetKey(KeyCode.Alpha1))
				{
				Application.LoadLevel("buro_over");
				}

			if(Input.GetKey(KeyCode.Alpha2))
				{
				Application.LoadLevel("buro_over");
				}

			if(Input.GetKey(KeyCode.Alpha4))
				{
				Application.LoadLevel("buro_over");
				}
			if(Input.GetKey(KeyCode.Alpha5))
				{
				Application.LoadLevel("buro_over");
				}

			if(Input.GetKey(KeyCode.Alpha6))
				{
				Application.LoadLevel("buro_over");
				}

			if(Input.GetKey(KeyCode.Alpha7))
				{
				Application.LoadLevel("buro_over");
				}

			if(Input.GetKey(KeyCode.Alpha8))
				{
				Application.LoadLevel("buro_over");
				}

			if(Input.GetKey(KeyCode.Alpha9))
			{

				Application.LoadLevel("buro_over");
				}
			if(Input.GetKey(KeyCode.Alpha0))
				{

					Application.LoadLevel("buro_over");
					}

		}
		}

}
