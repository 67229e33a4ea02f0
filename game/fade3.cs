using UnityEngine;
using System.Collections;

/// <summary>
/// The hero's fade: while enabled it draws fadeOutTexture over the whole screen and clears it at
/// fadeSpeed, as fade_nocursor does. ff 2 starts the fade over from black and then falls back to 1.
/// The callers switch it off again (3 s after a fall or a level's start).
/// </summary>
[System.Serializable]
public class fade3 : MonoBehaviour
{
	public Texture2D fadeOutTexture;
	public float fadeSpeed = 0.3f;
	public int drawDepth = -1000;
	public int ff = 1;
	private float alpha = 1f;
	
	public void OnGUI ()
	{
		if (ff == 2)
		{
			alpha = 1;
			ff = 1;
		}
		alpha = Mathf.Clamp01(alpha - fadeSpeed * Time.deltaTime);
		Color guiColor = GUI.color;
		guiColor.a = alpha;
		GUI.color = guiColor;
		GUI.depth = drawDepth;
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), fadeOutTexture);
	}
}
