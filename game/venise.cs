/*
 * Drives one scene's story by the tag of whatever enters or leaves the trigger. It shows and hides
 * scene objects, retags others to open the next step, plays sounds and loads scenes. Story steps
 * store a progress number in toad and copy it to KongAPI. debar starts at 1 and becomes 2 at step
 * "e", which unlocks the key sound and the exit to veniseB.
 */
using System;
using Boo.Lang.Runtime;
using Boo.Lang;
using Boo.Lang.Builtins;
[Serializable()]
public class venise : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject Diamond1;
	public UnityEngine.GameObject Diamond1Alt;
	public UnityEngine.GameObject Female;
	public UnityEngine.GameObject Diamond2;
	public UnityEngine.GameObject Marker;
	public int toad;
	public UnityEngine.GameObject key;
	public int debar;
	public UnityEngine.AudioClip clee;
	public UnityEngine.GameObject femnoir;
	public UnityEngine.GameObject catnoir;
	public UnityEngine.AudioClip chat;
	public UnityEngine.GameObject mercinoir;
	public UnityEngine.GameObject femnoir2;
	public UnityEngine.GameObject sortie;
	public venise()
	{
		debar = 1;
	}
	public virtual void  Start()
	{
	}
	public virtual void  Update()
	{
	}
	public virtual void  OnTriggerEnter(UnityEngine.Collider objetInfo)
	{
		if (objetInfo.gameObject.tag == "a")
		{
			UnityEngine.Application.LoadLevel("veniseA2");
		}
		if (objetInfo.gameObject.tag == "b")
		{
			Diamond1Alt.active = true;
		}
		if (objetInfo.gameObject.tag == "c")
		{
			toad = 1;
			// Each story step writes its progress number to KongAPI.toad and raises scoreSubmitPending,
			// which reports it.
			KongAPI.toad = toad;
			KongAPI.scoreSubmitPending = true;
			Diamond1.active = true;
			// Retagging Female to "d" means the next contact with it runs the "d" branch below.
			Female.tag = "d";
		}
		if (objetInfo.gameObject.tag == "d")
		{
			toad = 2;
			KongAPI.toad = toad;
			KongAPI.scoreSubmitPending = true;
			Diamond1.active = false;
			Diamond2.active = true;
			Marker.active = false;
		}
		if (objetInfo.gameObject.tag == "e")
		{
			toad = 3;
			KongAPI.toad = toad;
			KongAPI.scoreSubmitPending = true;
			debar = 2;
			key.active = true;
		}
		// Tags f and g do nothing until debar is 2, so step "e" must have been reached first.
		if (objetInfo.gameObject.tag == "f" && debar == 2)
		{
			// audio is the component shortcut, so this object needs an AudioSource for the sounds.
			audio.PlayOneShot(clee);
		}
		if (objetInfo.gameObject.tag == "g" && debar == 2)
		{
			audio.PlayOneShot(clee);
			UnityEngine.Application.LoadLevel("veniseB");
		}
		if (objetInfo.gameObject.tag == "k1")
		{
			femnoir.active = true;
		}
		if (objetInfo.gameObject.tag == "k2")
		{
			audio.PlayOneShot(chat);
			// Retagging femnoir2 to "k3" turns the next contact with it into the k3 step.
			femnoir2.tag = "k3";
			catnoir.active = true;
		}
		if (objetInfo.gameObject.tag == "k3")
		{
			sortie.active = true;
			audio.PlayOneShot(chat);
			mercinoir.active = true;
			catnoir.active = false;
			// Progress goes from 3 straight to 5, because no branch here sets 4.
			toad = 5;
			KongAPI.toad = toad;
			KongAPI.scoreSubmitPending = true;
		}
		if (objetInfo.gameObject.tag == "k4")
		{
			UnityEngine.Application.LoadLevel("veniseD");
		}
	}
	public virtual void  OnTriggerExit(UnityEngine.Collider objetInfo)
	{
		if (objetInfo.gameObject.tag == "b")
		{
			Diamond1Alt.active = false;
		}
		// Leaving a "d"-tagged object hides Diamond2 again, so it is shown only during contact.
		if (objetInfo.gameObject.tag == "d")
		{
			Diamond2.active = false;
		}
		if (objetInfo.gameObject.tag == "k1")
		{
			femnoir.active = false;
		}
	}
	public virtual void  Main()
	{
	}
}
