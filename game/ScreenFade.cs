/*
 * Draws a full-screen texture whose opacity moves toward 0 or 1 each GUI pass, depending on fade
 * direction; it starts opaque and fades in. Entering a trigger loads a scene chosen by the other
 * collider's tag. Escape toggles cursor lock, and holding the left mouse button locks the cursor.
 */
using UnityEngine;
using UnityScript.Lang;
using System;

[Serializable]
public class ScreenFade : MonoBehaviour
{
    public Texture2D fadeOutTexture;
    public float fadeSpeed;
    public int drawDepth;
    /// <summary>
    /// Opacity of the overlay, kept within 0 to 1 by the clamp in OnGUI.
    /// </summary>
    private float alpha;
    /// <summary>
    /// -1 fades the overlay away and 1 brings it back; it sets the sign of each alpha step.
    /// </summary>
    private int fadeDir;
    public ScreenFade()
    {
        fadeSpeed = 0.3f;
        drawDepth = -1000;
        alpha = 1f;
        fadeDir = -1;
    }
    public virtual void OnGUI()
    {
        // Each call moves alpha by fadeSpeed × deltaTime in the fade direction, for example 0.3 /
        // 60 = 0.005 at 60 fps.
        alpha = alpha + fadeDir * fadeSpeed * Time.deltaTime;
        alpha = Mathf.Clamp01(alpha);
        Color guiColor = GUI.color;
        guiColor.a = alpha;
        GUI.color = guiColor;
        // A depth of -1000 draws this texture in front of GUI elements that have higher depth
        // values.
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
        // Resets to fully opaque so the scene always begins hidden and then fades in.
        alpha = 1;
        fadeIn();

    }
    public virtual void OnTriggerEnter(Collider objetInfo)
    {
        // Each listed tag loads its own scene, and tags not listed are ignored.
        if (objetInfo.gameObject.tag == "avi")
            Application.LoadLevel("cos2");

        if (objetInfo.gameObject.tag == "avi2")
            Application.LoadLevel("cos3");

        if (objetInfo.gameObject.tag == "aviron")
            Application.LoadLevel("cos4");

        if (objetInfo.gameObject.tag == "encore")
            Application.LoadLevel("london5");

        if (objetInfo.gameObject.tag == "flut")
            Application.LoadLevel("london6");

        if (objetInfo.gameObject.tag == "red")
            Application.LoadLevel("london7");

        if (objetInfo.gameObject.tag == "k1")
            Application.LoadLevel("cos5");

        if (objetInfo.gameObject.tag == "k2")
            Application.LoadLevel("london9");

        if (objetInfo.gameObject.tag == "mort")
            Application.LoadLevel("cos1b");

        if (objetInfo.gameObject.tag == "endy")
            Application.LoadLevel("london-end");

    }
    public virtual void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
            Screen.lockCursor = !Screen.lockCursor;

        if (Input.GetMouseButton(0))
            Screen.lockCursor = true;
    }
    public virtual void Main()
    {
    }
}
