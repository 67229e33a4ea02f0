/*
 * Plays one sound on each press of up and another on each press of space through this object's
 * AudioSource, and loads mush26 when this object enters an etoile-tagged trigger.
 */
using System;
using UnityEngine;

[Serializable]
public class marche : MonoBehaviour
{
	public AudioClip marh1;

	public AudioClip marh2;

	public virtual void Update()
	{
		// Each press starts its clip once.
		if (Input.GetKeyDown("up"))
		{
			audio.PlayOneShot(marh1);
		}
		if (Input.GetKeyDown("space"))
		{
			audio.PlayOneShot(marh2);
		}
	}

	public virtual void OnTriggerEnter(Collider objetInfo)
	{
		if (objetInfo.gameObject.tag == "etoile")
		{
			Application.LoadLevel("mush26");
		}
	}

	public virtual void Main()
	{
	}
}
