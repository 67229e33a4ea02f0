/// <summary>
/// Fades a full-screen texture from opaque to clear at scene start, loads cine6 or cine7 when an
/// "avi" or "aviron2" tagged object enters this trigger, and locks the cursor on click.
/// </summary>
[System.Serializable]
public class cine3 : UnityEngine.MonoBehaviour
{
	public UnityEngine.Texture2D fadeOutTexture;
	public float fadeSpeed = 0.3f;
	public int drawDepth = -1000;
	private float alpha = 1f;
	private int fadeDir = -1;
	public void OnGUI()
	{
		// Each call lowers alpha by fadeSpeed × deltaTime, and Clamp01 keeps it at 0 once the
		// screen is clear.
		this.alpha = this.alpha + this.fadeDir * this.fadeSpeed * UnityEngine.Time.deltaTime;
		this.alpha = UnityEngine.Mathf.Clamp01( this.alpha );
		UnityEngine.Color color = UnityEngine.GUI.color;
		color.a = this.alpha;
		UnityEngine.GUI.color = color;
		// Lower depth draws on top, so -1000 keeps the fade above other GUI.
		UnityEngine.GUI.depth = this.drawDepth;
		UnityEngine.GUI.DrawTexture( new UnityEngine.Rect( 0, 0, UnityEngine.Screen.width, UnityEngine.Screen.height ), this.fadeOutTexture );
	}
	
	public void fadeIn()
	{
		this.fadeDir = -1;
	}
	
	public void fadeOut()
	{
		this.fadeDir = 1;
	}
	
	public void Start()
	{
		this.alpha = 1;
		this.fadeIn();
	}
	
	public void OnTriggerEnter( UnityEngine.Collider objetInfo )
	{
		if( objetInfo.gameObject.tag == "avi" )
		{
			UnityEngine.Application.LoadLevel( "cine6" );
		}
		if( objetInfo.gameObject.tag == "aviron2" )
		{
			UnityEngine.Application.LoadLevel( "cine7" );
		}
	}
	
	public void Update()
	{
		if( UnityEngine.Input.GetKeyDown( UnityEngine.KeyCode.Escape ) )
		{
			// Escape toggles cursor lock, and holding the left button relocks it.
			UnityEngine.Screen.lockCursor = !UnityEngine.Screen.lockCursor;
		}
		if( UnityEngine.Input.GetMouseButton( 0 ) )
		{
			UnityEngine.Screen.lockCursor = true;
		}
	}
}
