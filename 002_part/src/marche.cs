using System;
using UnityEngine;

[Serializable]
public class marche : MonoBehaviour
{
	public AudioClip marh1;

	public AudioClip marh2;

	public virtual void Update()
	{
		// GetKey is true on every held frame, so a clip starts again on each such frame.
		if (Input.GetKey("up"))
		{
			audio.PlayOneShot(marh1);
		}
		if (Input.GetKey("space"))
		{
			audio.PlayOneShot(marh2);
		}
	}

	public virtual void OnTriggerEnter(Collider objetInfo)
	{
		if (((Component)objetInfo).gameObject.tag == "etoile")
		{
			Application.LoadLevel("mush26");
		}
	}

	public virtual void Main()
	{
	}
}
