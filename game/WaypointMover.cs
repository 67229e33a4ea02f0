/*
 * Drives this object's rigidbody straight toward waypoint, and loads 15-1dif on touching an allob
 * trigger.
 */
using System;
using UnityEngine;

[Serializable]
public class WaypointMover : MonoBehaviour
{
	public Transform waypoint;

	public float speed;

	public WaypointMover()
	{
		speed = 20f;
	}

	public virtual void OnTriggerEnter(Collider objetInfo)
	{
		if (objetInfo.gameObject.tag == "allob")
		{
			Application.LoadLevel("15-1dif");
		}
	}

	public virtual void Update()
	{
		Vector3 offset = waypoint.position - transform.position;
		// For example, an offset of (3, 4, 0) has length 5 and gives a velocity of (12, 16, 0);
		// within 1 unit of the waypoint, the object stops.
		rigidbody.velocity = ((!(offset.magnitude >= 1f)) ? Vector3.zero : (offset.normalized * speed));
	}
}
