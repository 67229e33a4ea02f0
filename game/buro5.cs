/*
 * Runs a level's fade-in, cursor lock and exit choice. Start makes the overlay opaque, and OnGUI
 * lowers its alpha on every call. While a k1-tagged collider is inside the trigger, pass sits at
 * one fixed position and ExitUnlocked lets Update read the digit keys. On exit, pass returns to
 * another fixed position. A mort-tagged contact loads buro_over.
 */
using UnityEngine;

[System.Serializable]
public class buro5 : MonoBehaviour
{
	public GameObject pass;
	public bool ExitUnlocked = false;
	public Texture2D fadeOutTexture;
	public float fadeSpeed = 0.3f;
	public int drawDepth = -1000;
	private float alpha = 1.0f;
	private int fadeDir = -1;

	public void OnGUI() {
		// Scaling by Time.deltaTime makes the fade take the same time at any frame rate: 1 / 0.3
		// is about 3.3 seconds.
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
			// Pass is moved back and the flag cleared, so the choice closes as soon as k1 leaves.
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
	// GetKeyDown is true only in the frame the key goes down, so holding Escape flips the lock
	// once rather than every frame.
	if (Input.GetKeyDown (KeyCode.Escape))
    	Screen.lockCursor = !Screen.lockCursor;

	if (Input.GetMouseButton (0))
    	Screen.lockCursor = true;

		if	(ExitUnlocked==true)
		{
			// Alpha1 loads buroA6, and the other digits load buro_over.
			if(Input.GetKey(KeyCode.Alpha1))
			{
			Application.LoadLevel("buroA6");
			}


			if(Input.GetKey(KeyCode.Alpha9))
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

			if(Input.GetKey(KeyCode.Alpha3))
				{
				Application.LoadLevel("buro_over");
				}

			if(Input.GetKey(KeyCode.Alpha8))
				{
				Application.LoadLevel("buro_over");
				}

			if(Input.GetKey(KeyCode.Alpha7))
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
