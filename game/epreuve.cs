/*
 * Routes trigger contacts to scene loads by the entering object's tag. Pressing Alpha2 over a cil
 * or k1 object retags lockd, so a later entry of lockd loads a scene. Stage decides which of the
 * mort2, mort3 and mort4 tags end the level and where they lead; the other tags act at every
 * stage.
 */
using System;
using UnityEngine;

[System.Serializable]
public class epreuve : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject lockd;
	public UnityEngine.GameObject KeyOne;
	public UnityEngine.GameObject KeyTwo;
	/// <summary>
	/// Set per instance to a value from 1 to 6; any other value leaves only the stage-independent
	/// tags active.
	/// </summary>
	public int Stage = 1;
	public UnityEngine.AudioClip SolvedSound;
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnTriggerStay(UnityEngine.Collider objetInfo)
	{
		if(objetInfo.gameObject.tag == "cil" && UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Alpha2))
		{
			// When lockd then enters this trigger, cil2 loads fenceE; the k1 branch's k3 tag loads
			// fenceB instead.
			lockd.tag = "cil2";
			UnityEngine.Object.Destroy(KeyTwo);
			this.audio.PlayOneShot(SolvedSound);
		}
		if(objetInfo.gameObject.tag == "k1" && UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Alpha2))
		{
			lockd.tag = "k3";
			UnityEngine.Object.Destroy(KeyTwo);
			this.audio.PlayOneShot(SolvedSound);
		}
		// Unlike the branches above, this leaves lockd's tag unchanged.
		if(objetInfo.gameObject.tag == "k2" && UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Alpha2))
		{
			UnityEngine.Object.Destroy(KeyOne);
			this.audio.PlayOneShot(SolvedSound);
		}
	}

	public virtual void OnTriggerEnter(UnityEngine.Collider objetInfo)
	{
		if(objetInfo.gameObject.tag == "k3") UnityEngine.Application.LoadLevel("fenceB");
		if(objetInfo.gameObject.tag == "d") UnityEngine.Application.LoadLevel("fenceD");
		// Each stage reacts to two of the three mort tags. Stages 1 to 3 load fenceC, fenceC2 and
		// fenceC3, and stages 4 to 6 load fenceF, fenceF2 and fenceF3. For example, at Stage 2 a
		// mort3 object loads nothing.
		if(Stage == 1)
		{
			if(objetInfo.gameObject.tag == "mort3") UnityEngine.Application.LoadLevel("fenceC");
			if(objetInfo.gameObject.tag == "mort4") UnityEngine.Application.LoadLevel("fenceC");
		}
		if(Stage == 2)
		{
			if(objetInfo.gameObject.tag == "mort2") UnityEngine.Application.LoadLevel("fenceC2");
			if(objetInfo.gameObject.tag == "mort4") UnityEngine.Application.LoadLevel("fenceC2");
		}
		if(Stage == 3)
		{
			if(objetInfo.gameObject.tag == "mort2") UnityEngine.Application.LoadLevel("fenceC3");
			if(objetInfo.gameObject.tag == "mort3") UnityEngine.Application.LoadLevel("fenceC3");
		}
		if(Stage == 4)
		{
			if(objetInfo.gameObject.tag == "mort3") UnityEngine.Application.LoadLevel("fenceF");
			if(objetInfo.gameObject.tag == "mort4") UnityEngine.Application.LoadLevel("fenceF");
		}
		if(Stage == 5)
		{
			if(objetInfo.gameObject.tag == "mort2") UnityEngine.Application.LoadLevel("fenceF2");
			if(objetInfo.gameObject.tag == "mort4") UnityEngine.Application.LoadLevel("fenceF2");
		}
		if(Stage == 6)
		{
			if(objetInfo.gameObject.tag == "mort2") UnityEngine.Application.LoadLevel("fenceF3");
			if(objetInfo.gameObject.tag == "mort3") UnityEngine.Application.LoadLevel("fenceF3");
		}
		if(objetInfo.gameObject.tag == "cil2") UnityEngine.Application.LoadLevel("fenceE");
		if(objetInfo.gameObject.tag == "h") UnityEngine.Application.LoadLevel("fenceJ");
		if(objetInfo.gameObject.tag == "a") UnityEngine.Application.LoadLevel("fenceC");
		if(objetInfo.gameObject.tag == "b") UnityEngine.Application.LoadLevel("fenceC2");
		if(objetInfo.gameObject.tag == "c") UnityEngine.Application.LoadLevel("fenceC3");
	}

	public virtual void Main()
	{
	}
}
