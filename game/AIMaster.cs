/*
 * Moves this object along a chain of waypoint transforms and reacts to tagged trigger zones by
 * moving, destroying or switching scene objects. FixedUpdate eases a heading vector toward the
 * current waypoint, and Update moves along that heading and advances the waypoint index, so the
 * two share those fields. OnTriggerEnter uses the object fields that Main fills by name lookup, so
 * Main must run before those triggers fire.
 */
using System;
using UnityEngine;

[Serializable]
public class AIMaster : MonoBehaviour
{
	public GameObject Cam1;
	public GameObject Cam2;
	public GameObject Cam3;
	public GameObject hero;
	public Transform[] waypoints;
	public float waypointRadius = 1.5f;
	public float damping = 0.1f;
	public bool loop;
	public float speed = 2f;
	public bool faceHeading = true;
	public cam_score cam_score;
	/// <summary>
	/// Holds the raw offset to the waypoint, not a unit vector, so movement speed grows with
	/// distance.
	/// </summary>
	private Vector3 targetHeading;
	private Vector3 currentHeading;
	private int targetwaypoint;
	private Transform xform;
	private bool useRigidbody;
	private Rigidbody rigidmember;
	private GameObject milieu3;
	private GameObject fini3;
	private GameObject fini4;

	public virtual void Start()
	{
		this.xform = base.transform;
		this.currentHeading = this.xform.forward;
		// Disabling stops Update and FixedUpdate, which both index the waypoints array.
		if (this.waypoints.Length <= 0)
		{
			Debug.Log("No waypoints on " + base.name);
			base.enabled = false;
		}
		this.targetwaypoint = 0;
		if (base.rigidbody != null)
		{
			this.useRigidbody = true;
			this.rigidmember = base.rigidbody;
		}
		else
		{
			this.useRigidbody = false;
		}
	}

	public virtual void FixedUpdate()
	{
		this.targetHeading = this.waypoints[this.targetwaypoint].position - this.xform.position;
		// Lerp by Time.deltaTime moves the heading a small fraction of the way each step; with a
		// waypoint 10 units away and speed 2, velocity tends toward 20.
		this.currentHeading = Vector3.Lerp(this.currentHeading, this.targetHeading, Time.deltaTime);
	}

	public virtual void Update()
	{
		if (this.useRigidbody)
		{
			this.rigidmember.velocity = this.currentHeading * this.speed;
		}
		else
		{
			this.xform.position += this.currentHeading * this.speed * Time.deltaTime;
		}
		if (this.faceHeading)
		{
			this.xform.LookAt(this.xform.position + this.currentHeading);
		}
		if (Vector3.Distance(this.xform.position, this.waypoints[this.targetwaypoint].position) <= this.waypointRadius)
		{
			// Once any waypoint is reached, speed stays 0.8 unless a nospeed trigger later sets
			// it.
			this.speed = 0.8f;
			this.targetwaypoint++;
			// With 3 waypoints, leaving index 2 gives 3, which wraps to 0; without loop the
			// component then disables itself.
			if (this.targetwaypoint >= this.waypoints.Length)
			{
				this.targetwaypoint = 0;
				if (!this.loop)
				{
					base.enabled = false;
				}
			}
		}
	}

	public virtual void OnDrawGizmos()
	{
		Gizmos.color = Color.red;
		// Lines join consecutive waypoints only; the last is not joined back to the first.
		for (int i = 0; i < this.waypoints.Length; i++)
		{
			Vector3 position = this.waypoints[i].position;
			if (i > 0)
			{
				Vector3 previousPosition = this.waypoints[i - 1].position;
				Gizmos.DrawLine(previousPosition, position);
			}
		}
	}

	public virtual void OnTriggerEnter(Collider objetInfo)
	{
		if (objetInfo.gameObject.tag == "milieu3")
		{
			// Together the three assignments place fini3 at (-138.4, -38.8, 691.7), one axis at a
			// time.
			this.fini3.transform.position = new Vector3(-138.4f, this.fini3.transform.position.y, this.fini3.transform.position.z);
			this.fini3.transform.position = new Vector3(this.fini3.transform.position.x, -38.8f, this.fini3.transform.position.z);
			this.fini3.transform.position = new Vector3(this.fini3.transform.position.x, this.fini3.transform.position.y, 691.7f);
			UnityEngine.Object.Destroy(this.milieu3);
		}
		if (objetInfo.gameObject.tag == "Finish3")
		{
			UnityEngine.Object.Destroy(this.cam_score);
			this.Cam2.active = true;
			UnityEngine.Object.Destroy(this.Cam1);
			UnityEngine.Object.Destroy(this.Cam3);
			UnityEngine.Object.Destroy(this.hero);
		}
		if (objetInfo.gameObject.tag == "nospeed")
		{
			this.speed = 0.7f;
		}
	}

	public virtual void Main()
	{
		this.milieu3 = GameObject.Find("milieu3");
		this.fini3 = GameObject.Find("fini3");
		this.fini4 = GameObject.Find("fini4");
		this.cam_score = (cam_score)base.gameObject.GetComponent("cam_score");
	}
}
