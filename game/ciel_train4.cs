/// <summary>
/// Moves the rigidbody toward waypoint at speed and stops it within one unit, while entering an
/// "allob"-tagged trigger steps it back 7 units along z.
/// </summary>
[System.Serializable]
public class ciel_train4 : UnityEngine.MonoBehaviour
{
	public UnityEngine.Transform waypoint;
	public float speed = 20;
	public void OnTriggerEnter( UnityEngine.Collider objetInfo )
	{
		if( objetInfo.gameObject.tag == "allob" )
		{
			UnityEngine.MonoBehaviour.print( this.transform.position.z );
			UnityEngine.Vector3 pos = this.transform.position;
			pos.z = this.transform.position.z - 7;
			this.transform.position = pos;
		}
	}
	
	public void Update()
	{
		UnityEngine.Vector3 current_waypoint_pos = this.waypoint.position;
		UnityEngine.Vector3 pos_there = current_waypoint_pos - this.transform.position;
		UnityEngine.Vector3 vel = this.rigidbody.velocity;
		if( pos_there.magnitude < 1 )
		{
			vel = UnityEngine.Vector3.zero;
		}
		else
		{
			// With speed 20 and waypoint 3 units ahead along z, velocity is (0, 0, 20) until the
			// gap drops below 1.
			vel = pos_there.normalized * this.speed;
		}
		
		this.rigidbody.velocity = vel;
	}
}
