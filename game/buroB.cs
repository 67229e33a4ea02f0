/*
 * Runs a level with a fade-in overlay, cursor lock, two direct exits and a letter-key choice.
 * Trigger contact with k3 loads buroB4, and contact with k4 loads buroB3. Contact with k1 moves
 * pass to fixed coordinates and sets ExitUnlocked, which Update needs before it reads letter keys.
 * Leaving k1 moves pass away and clears the flag. A mort-tagged contact loads buro_over.
 */
using UnityEngine;

[System.Serializable]
public class buroB : MonoBehaviour
{

	public GameObject pass;
	public bool ExitUnlocked = false;
	public Texture2D fadeOutTexture;
	public float fadeSpeed = 0.3f;
	public int drawDepth = -1000;
	private float alpha = 1.0f;
	/// <summary>
	/// A value of -1 makes the overlay clear over time and 1 makes it opaque. Only fadeIn and
	/// fadeOut change it.
	/// </summary>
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
		if(objetInfo.gameObject.tag == "k1")
		{
			Vector3 position = pass.transform.position;
			position.y = 37.24147f;
			// All three axes are set, so where pass was before has no effect on where it lands.
			position.x = 279.8196f;
			position.z = -78.01293f;
			pass.transform.position = position;
			ExitUnlocked=true;
		}

		// k3 and k4 load levels directly, without needing ExitUnlocked.
		if(objetInfo.gameObject.tag == "k3")
		{
			Application.LoadLevel("buroB4");
		}

		if(objetInfo.gameObject.tag == "k4")
		{
			Application.LoadLevel("buroB3");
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
			// Leaving k1 undoes the placement and closes the letter choice, so the choice only
			// works while k1 is inside the trigger.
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

	// This runs after the Escape toggle, so holding the left button keeps the cursor locked even
	// in the frame Escape is pressed.
	if (Input.GetMouseButton (0))
    	Screen.lockCursor = true;

		if	(ExitUnlocked==true)
		{
			// J is the one key that loads buroB2. Each listed letter loads buro_over, and keys
			// with no check, such as A, D, S, W and Z, do nothing.
			if(Input.GetKey(KeyCode.J))
			{
			Application.LoadLevel("buroB2");
			}

			if(Input.GetKey(KeyCode.Q))
				{
				Application.LoadLevel("buro_over");
				}

			if(Input.GetKey(KeyCode.F))
				{
				Application.LoadLevel("buro_over");
				}

			if(Input.GetKey(KeyCode.E))
				{
				Application.LoadLevel("buro_over");
				}
			if(Input.GetKey(KeyCode.R))
				{
				Application.LoadLevel("buro_over");
				}

			if(Input.GetKey(KeyCode.T))
				{
				Application.LoadLevel("buro_over");
				}

			if(Input.GetKey(KeyCode.Y))
				{
				Application.LoadLevel("buro_over");
				}

			if(Input.GetKey(KeyCode.U))
				{
				Application.LoadLevel("buro_over");
				}

			if(Input.GetKey(KeyCode.I))
				{
				Application.LoadLevel("buro_over");
				}

				if(Input.GetKey(KeyCode.O))
				{
				Application.LoadLevel("buro_over");
				}

			if(Input.GetKey(KeyCode.P))
				{
				Application.LoadLevel("buro_over");
				}

			if(Input.GetKey(KeyCode.G))
			{

				Application.LoadLevel("buro_over");
				}

			if(Input.GetKey(KeyCode.H))
				{

					Application.LoadLevel("buro_over");
					}

			if(Input.GetKey(KeyCode.K))
							{
							Application.LoadLevel("buro_over");
							}

								if(Input.GetKey(KeyCode.L))
										{

												Application.LoadLevel("buro_over");
												}

							if(Input.GetKey(KeyCode.M))
											{

												Application.LoadLevel("buro_over");
												}
							if(Input.GetKey(KeyCode.N))
												{

														Application.LoadLevel("buro_over");
														}

										if(Input.GetKey(KeyCode.B))
																{

																	Application.LoadLevel("buro_over");
																	}

							if(Input.GetKey(KeyCode.V))
													{

															Application.LoadLevel("buro_over");
															}

							if(Input.GetKey(KeyCode.C))
														{
															Application.LoadLevel("buro_over");
															}

						if(Input.GetKey(KeyCode.X))
															{

																Application.LoadLevel("buro_over");
																}

		}
		}

}
