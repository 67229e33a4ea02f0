/*
 * Draws a full-screen texture that fades from opaque to clear, loads ddd10 when an object tagged
 * aviron enters this trigger, and handles cursor lock: Escape toggles it and holding the left
 * mouse button locks it again each frame.
 */
using System;
using UnityEngine;
[Serializable]
public class FadeScreenToLevelTen : MonoBehaviour
{
    public Texture2D fadeOutTexture;
    public float fadeSpeed = 0.3f;
    public int drawDepth = -1000;
    private float alpha = 1.0f;
    private int fadeDir = -1;
    public virtual void OnGUI()
    {
        // Each OnGUI call moves alpha by fadeDir × fadeSpeed × deltaTime, so from 1 with the
        // defaults it falls 0.3 per second of calls, and Clamp01 stops it at 0.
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
        if (objetInfo.gameObject.tag == "aviron") Application.LoadLevel("ddd10");
    }
    public virtual void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape)) Screen.lockCursor = !Screen.lockCursor;
        if (Input.GetMouseButton(0)) Screen.lockCursor = true;
    }
}
