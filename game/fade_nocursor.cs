/// <summary>
/// Draws a full-screen texture whose alpha moves each GUI pass in the direction held by fadeDir at
/// fadeSpeed per second, clamped to 0..1. Start makes it begin opaque and fade away, while fadeIn
/// and fadeOut switch the direction. Update separately handles cursor lock and fullscreen toggling.
/// </summary>
[System.Serializable]
public class fade_nocursor : UnityEngine.MonoBehaviour
{
    public UnityEngine.Texture2D fadeOutTexture;
    /// <summary>
    /// At 0.3 per second, a full fade from 1 to 0 takes about 1 / 0.3 ≈ 3.3 seconds of summed
    /// deltaTime.
    /// </summary>
    public float fadeSpeed = 0.3f;
    /// <summary>
    /// Lower GUI.depth values draw on top, so -1000 places the texture above GUI from scripts using
    /// higher depths.
    /// </summary>
    public int drawDepth = -1000;
    private float alpha = 1f;
    /// <summary>
    /// -1 lowers alpha (the texture fades away) and 1 raises it (the texture covers the screen).
    /// </summary>
    private int fadeDir = -1;
    public virtual void Update()
    {
        // Escape toggles the lock, and holding the left mouse button re-locks it on every frame it
        // is down.
        if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Escape))
            UnityEngine.Screen.lockCursor = !UnityEngine.Screen.lockCursor;
        if (UnityEngine.Input.GetMouseButton(0))
            UnityEngine.Screen.lockCursor = true;
        if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.J))
            UnityEngine.Screen.fullScreen = !UnityEngine.Screen.fullScreen;
    }

    public virtual void OnGUI()
    {
        alpha += fadeDir * fadeSpeed * UnityEngine.Time.deltaTime;
        // Clamping stops alpha from drifting past 0 or 1 while a direction stays set.
        alpha = UnityEngine.Mathf.Clamp01(alpha);
        // GUI.color is a struct, so it is copied, its alpha changed and then assigned back.
        UnityEngine.Color guiColor = UnityEngine.GUI.color;
        guiColor.a = alpha;
        UnityEngine.GUI.color = guiColor;
        UnityEngine.GUI.depth = drawDepth;
        UnityEngine.GUI.DrawTexture(new UnityEngine.Rect(0, 0, UnityEngine.Screen.width, UnityEngine.Screen.height), fadeOutTexture);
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
        // Starting fully opaque with direction -1 makes the scene appear by fading the texture
        // out.
        alpha = 1;
        fadeIn();
    }

    public virtual void Main()
    {
    }
}
