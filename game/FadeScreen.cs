/*
 * Draws a full-screen texture whose opacity changes on each GUI pass, and toggles cursor lock from
 * Escape and the left mouse button. Entering a k1 trigger moves the pass object to one fixed
 * position and sets PlatformActive; leaving it moves pass to another position and clears the flag.
 * While the flag is set, Update reads the digit keys to pick a scene. Touching a mort trigger
 * loads buro_over.
 */
using System;
using UnityEngine;

[Serializable]
public class FadeScreen : MonoBehaviour
{
	public GameObject pass;

	public bool PlatformActive;

	public Texture2D fadeOutTexture;

	public float fadeSpeed;

	public int drawDepth;

	private float alpha;

	private int fadeDir;

	public FadeScreen()
	{
		fadeSpeed = 0.3f;
		drawDepth = -1000;
		alpha = 1f;
		fadeDir = -1;
	}

	public virtual void OnGUI()
	{
		// A fadeDir of -1 lowers alpha and +1 raises it. At fadeSpeed 0.3, going from 1 to 0 takes
		// about 3.3 seconds of summed deltaTime, after which Clamp01 holds alpha within 0 to 1.
		alpha += fadeDir * fadeSpeed * Time.deltaTime;
		alpha = Mathf.Clamp01(alpha);
		Color color = GUI.color;
		color.a = alpha;
		GUI.color = color;
		GUI.depth = drawDepth;
		GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), fadeOutTexture);
	}

	public virtual void fadeIn()
	{
		fadeDir = -1;
	}

	public virtual void fadeOut()
	{
		fadeDir = 1;
	}

	public virtual void Start()
	{
		alpha = 1f;
		fadeIn();
	}

	public virtual void OnTriggerEnter(Collider objetInfo)
	{
		if (objetInfo.gameObject.tag == "k1")
		{
			pass.transform.position = new Vector3(289.8196f, 37.24147f, -78.01293f);
			PlatformActive = true;
		}
		if (objetInfo.gameObject.tag == "mort")
		{
			Application.LoadLevel("buro_over");
		}
	}

	public virtual void OnTriggerExit(Collider objetInfo)
	{
		if (objetInfo.gameObject.tag == "k1")
		{
			pass.transform.position = new Vector3(0f, -31.7009f, -478.01294f);
			PlatformActive = false;
		}
	}

	public virtual void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Screen.lockCursor = !Screen.lockCursor;
		}
		if (Input.GetMouseButton(0))
		{
			Screen.lockCursor = true;
		}
		// Digit 3 loads buroA2, and every other digit key loads buro_over.
		if (PlatformActive)
		{
			if (Input.GetKey(KeyCode.Alpha3))
			{
				Application.LoadLevel("buroA2");
			}
			if (Input.GetKey(KeyCode.Alpha1))
			{
				Application.LoadLevel("buro_over");
			}
			if (Input.GetKey(KeyCode.Alpha2))
			{
				Application.LoadLevel("buro_over");
			}
			if (Input.GetKey(KeyCode.Alpha4))
			{
				Application.LoadLevel("buro_over");
			}
			if (Input.GetKey(KeyCode.Alpha5))
			{
				Application.LoadLevel("buro_over");
			}
			if (Input.GetKey(KeyCode.Alpha6))
			{
				Application.LoadLevel("buro_over");
			}
			if (Input.GetKey(KeyCode.Alpha7))
			{
				Application.LoadLevel("buro_over");
			}
			if (Input.GetKey(KeyCode.Alpha8))
			{
				Application.LoadLevel("buro_over");
			}
			if (Input.GetKey(KeyCode.Alpha9))
			{
				Application.LoadLevel("buro_over");
			}
			if (Input.GetKey(KeyCode.Alpha0))
			{
				Application.LoadLevel("buro_over");
			}
		}
	}
}
