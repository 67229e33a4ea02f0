/*
 * Fades a full-screen texture from opaque to clear as the level starts, and loads the level moon1
 * when a collider tagged aviron enters this object's trigger. Escape toggles the cursor lock, and
 * holding the left mouse button locks it.
 */
using System;
using UnityEngine;
[Serializable]
public class earth : MonoBehaviour
{
    public Texture2D fadeOutTexture;
    public float fadeSpeed = 0.3f;
    public int drawDepth = -1000;
    private float alpha = 1.0f;
    private int fadeDir = -1;
    public virtual void OnGUI()
    {
        // fadeDir -1 lowers alpha and 1 raises it; with fadeSpeed 0.3 and a deltaTime of 0.02,
        // each call moves alpha by 0.006, and Clamp01 holds it between 0 and 1.
        alpha += fadeDir * fadeSpeed * Time.deltaTime;
        alpha = Mathf.Clamp01(alpha);
        Color tint = GUI.color;
        tint.a = alpha;
        GUI.color = tint;
        GUI.depth = drawDepth;
        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), fadeOutTexture);
    }
    public virtual void fadeIn() => fadeDir = -1;
    public virtual void fadeOut() => fadeDir = 1;
    public virtual void Start()
    {
        alpha = 1;
        fadeIn();
    }
    public virtual void OnTriggerEnter(Collider objetInfo)
    {
        if (objetInfo.gameObject.tag == "aviron") Application.LoadLevel("moon1");
    }
    public virtual void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape)) Screen.lockCursor = !Screen.lockCursor;
        if (Input.GetMouseButton(0)) Screen.lockCursor = true;
    }
}
