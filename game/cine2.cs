/// <summary>
/// Fades a full-screen texture from opaque to clear at scene start, loads scenes by the tag of
/// objects entering this trigger, locks the cursor on click, and lets number keys jump to scenes.
/// OnGUI owns the fade, so fadeIn and fadeOut only set its direction.
/// </summary>
[System.Serializable]
public class cine2 : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject aviron;
	public UnityEngine.Texture2D fadeOutTexture;
	public float fadeSpeed = 0.3f;
	public int drawDepth = -1000;
	private float alpha = 1f;
	private int fadeDir = -1;
	public void OnGUI()
	{
		// Alpha falls by fadeSpeed × deltaTime per call, e.g. 0.3 × 0.02 = 0.006, and Clamp01
		// holds it at 0 once clear.
		this.alpha = this.alpha + this.fadeDir * this.fadeSpeed * UnityEngine.Time.deltaTime;
		this.alpha = UnityEngine.Mathf.Clamp01( this.alpha );
		UnityEngine.Color color = UnityEngine.GUI.color;
		color.a = this.alpha;
		UnityEngine.GUI.color = color;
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
		if( objetInfo.gameObject.tag == "aviron" )
		{
			UnityEngine.Application.LoadLevel( "cine2" );
		}
		if( objetInfo.gameObject.tag == "avi" )
		{
			// Retags aviron to "allob", which this trigger and the ciel_train scripts react to.
			this.aviron.tag = "allob";
		}
		if( objetInfo.gameObject.tag == "allob" )
		{
			UnityEngine.Application.LoadLevel( "cine3" );
		}
		if( objetInfo.gameObject.tag == "Finish" )
		{
			UnityEngine.Application.LoadLevel( "cine1" );
		}
		if( objetInfo.gameObject.tag == "encore" )
		{
			UnityEngine.Application.LoadLevel( "cine4" );
		}
		if( objetInfo.gameObject.tag == "aviron2" )
		{
			UnityEngine.Application.LoadLevel( "cine3" );
		}
	}
	
	public void Update()
	{
		// Escape toggles cursor lock, and the left button relocks it.
		if( UnityEngine.Input.GetKeyDown( UnityEngine.KeyCode.Escape ) )
		{
			UnityEngine.Screen.lockCursor = !UnityEngine.Screen.lockCursor;
		}
		if( UnityEngine.Input.GetMouseButton( 0 ) )
		{
			UnityEngine.Screen.lockCursor = true;
		}
		// GetKey is true on every frame a key is held, so keys 1, 2, 3 and 5 load cine1 and key 4
		// loads cine5.
		if( UnityEngine.Input.GetKey( UnityEngine.KeyCode.Alpha2 ) )
		{
			UnityEngine.Application.LoadLevel( "cine1" );
		}
		if( UnityEngine.Input.GetKey( UnityEngine.KeyCode.Alpha4 ) )
		{
			UnityEngine.Application.LoadLevel( "cine5" );
		}
		if( UnityEngine.Input.GetKey( UnityEngine.KeyCode.Alpha1 ) )
		{
			UnityEngine.Application.LoadLevel( "cine1" );
		}
		if( UnityEngine.Input.GetKey( UnityEngine.KeyCode.Alpha3 ) )
		{
			UnityEngine.Application.LoadLevel( "cine1" );
		}
		if( UnityEngine.Input.GetKey( UnityEngine.KeyCode.Alpha5 ) )
		{
			UnityEngine.Application.LoadLevel( "cine1" );
		}
	}
}
