/// <summary>
/// After a click on this object's collider, plays ClickSound, waits one second, spawns SpawnTarget
/// at its position and rotation, then destroys itself.
/// </summary>
[System.Serializable]
public class ClickSpawner : UnityEngine.MonoBehaviour
{
	public UnityEngine.Transform SpawnTarget;
	public UnityEngine.AudioClip ClickSound;
	public System.Collections.IEnumerator OnMouseUp()
	{
		this.audio.PlayOneShot( this.ClickSound );
		yield return new UnityEngine.WaitForSeconds( 1 );
		UnityEngine.Object.Instantiate( this.SpawnTarget, this.transform.position, this.transform.rotation );
		UnityEngine.Object.Destroy( this.gameObject );
	}
}
