/*
 * Drives a dinosaur through three states. In State 1, trigger contacts start or stop its chase
 * through ChaseBehavior.ok and pick animations. A mons contact sets State 2, which Update turns
 * into a death sequence, and the mortt coroutine then moves it to State 3. Dying also retags the
 * Victim to mort4 and the hero to mort3; other dinosaurs react to mort3 and hero_dino reacts to
 * mort4.
 */
using System;
using UnityEngine;

[System.Serializable]
public class dinoA : UnityEngine.MonoBehaviour
{
	public int State = 1;
	public UnityEngine.GameObject bois;
	public UnityEngine.GameObject hero;
	public UnityEngine.AudioClip meurt;
	public UnityEngine.AudioClip pascont;
	public UnityEngine.GameObject cap;
	public UnityEngine.GameObject Victim;
	public UnityEngine.Material sang;
	public UnityEngine.GameObject peau;
	public virtual System.Collections.IEnumerator mortt()
	{
		// This is set before the first yield, so State is already 3 when StartCoroutine returns
		// and Update's State 2 branch runs only once.
		State = 3;
		yield return new UnityEngine.WaitForSeconds(1);
		this.animation.Play("mort2");
		yield return new UnityEngine.WaitForSeconds(1);
		this.rigidbody.isKinematic = true;
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if(State == 2)
		{
			UnityEngine.Object.Destroy(cap);
			this.animation.Play("mort");
			StartCoroutine(mortt());
		}
	}

	public virtual void OnTriggerEnter(UnityEngine.Collider objetInfo)
	{
		// Both lookups run on every trigger. hero must have a hero_dino component and this object
		// a ChaseBehavior component, or the casts fail.
		hero_dino heroScript = (hero_dino)hero.GetComponent(typeof(hero_dino));
		ChaseBehavior ai = (ChaseBehavior)this.GetComponent(typeof(ChaseBehavior));
		if(State == 1)
		{
			if(objetInfo.gameObject.tag == "mort3")
			{
				ai.ok = 1;
				this.animation.Play("facher");
			}
			if(objetInfo.gameObject.tag == "Player")
			{
				this.animation.Play("marche");
				ai.ok = 1;
			}
			if(objetInfo.gameObject.tag == "nono")
			{
				ai.ok = 1;
				this.animation.Play("facher");
				this.audio.PlayOneShot(pascont);
			}
		}
		// Not gated by State: a mons contact after death sets State back to 2 and replays the
		// death sequence.
		if(objetInfo.gameObject.tag == "mons")
		{
			State = 2;
			Victim.tag = "mort4";
			hero.tag = "mort3";
			heroScript.bois = 0;
			bois.active = true;
			this.audio.PlayOneShot(meurt);
			peau.renderer.sharedMaterial = sang;
		}
	}

	public virtual void OnTriggerStay(UnityEngine.Collider objetInfo)
	{
		ChaseBehavior ai = (ChaseBehavior)this.GetComponent(typeof(ChaseBehavior));
		if(State == 1)
		{
			if(objetInfo.gameObject.tag == "mort3")
			{
				ai.ok = 1;
				this.animation.Play("facher");
			}
		}
	}

	public virtual void OnTriggerExit(UnityEngine.Collider objetInfo)
	{
		ChaseBehavior ai = (ChaseBehavior)this.GetComponent(typeof(ChaseBehavior));
		if(State == 1)
		{
			if(objetInfo.gameObject.tag == "mort3")
			{
				ai.ok = 1;
				this.animation.Play("facher");
			}
			if(objetInfo.gameObject.tag == "Player")
			{
				this.animation.Play("idle");
				// Only the player leaving stops the chase; a mort3 object leaving keeps it on.
				ai.ok = 0;
			}
		}
	}

	public virtual void Main()
	{
	}
}
