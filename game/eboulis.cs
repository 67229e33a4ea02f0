/*
 * Reacts to colliders entering its trigger according to their tag: it plays sounds, spawns ebou,
 * loses health, retags motot and activates gazz. Update loads "norda2" once health drops below 1.
 */
using System;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class eboulis : MonoBehaviour
{
	public GameObject ebou;
	public AudioClip ImpactSound;
	public int health = 100;
	public AudioClip DamageSound;
	public GameObject motot;
	public GameObject gazz;

	public void Start()
	{
	}

	public void Update()
	{
		if (health < 1) Application.LoadLevel(new string[]
		{
			"norda2"
		}[0 + 0]);
	}

	public void OnTriggerEnter(Collider objetInfo)
	{
		if (objetInfo.gameObject.tag == new string[]
		{
			"a"
		}[0 + 0])
		{
			audio.PlayOneShot(ImpactSound);
			UnityEngine.Object.Instantiate(ebou, transform.position, transform.rotation);
		}

		if (objetInfo.gameObject.tag == new string[]
		{
			"b"
		}[0 + 0])
		{
			// Starting from 100, six hits leave 10 and the seventh leaves -5, so the seventh hit
			// triggers the load.
			health -= 15;
			audio.PlayOneShot(DamageSound);
		}

		if (objetInfo.gameObject.tag == new string[]
		{
			"d"
		}[0 + 0])
		{
			UnityEngine.Object.Destroy(objetInfo.gameObject);
			// Once motot is tagged "e", its entering this trigger loads "norda3" through the last
			// check.
			motot.tag = new string[]
			{
				"e"
			}[0];
			gazz.active = true;
		}

		if (objetInfo.gameObject.tag == new string[]
		{
			"e"
		}[0 + 0]) Application.LoadLevel(new string[]
		{
			"norda3"
		}[0 + 0]);
	}
}
