/*
 * Handles the hero's fire-making. Each frame it drains energy on the item object's ItemStats,
 * shows the wood objects matching bois, and swaps cameras on Alpha1. Stones raise stonefire, and
 * touching a mort4 victim with stonefire burns it, adds energy and score, then restores the walk
 * camera after six seconds. dinoA sets bois to 0 when a dinosaur dies.
 */
using System;
using UnityEngine;

[System.Serializable]
public class hero_dino : UnityEngine.MonoBehaviour
{
	public int toad;
	/// <summary>
	/// Assigned only in Main. Update and OnTriggerEnter read it, so Main must run before them.
	/// </summary>
	private UnityEngine.GameObject item1;
	public UnityEngine.GameObject CameraWalk;
	public UnityEngine.GameObject CameraZoom;
	public UnityEngine.GameObject CameraBurn;
	public int bois;
	public UnityEngine.GameObject boiss;
	public UnityEngine.GameObject boiss2;
	public UnityEngine.GameObject reste;
	public UnityEngine.GameObject smoke;
	public UnityEngine.AudioClip FireSound;
	public UnityEngine.AudioClip CrySound;
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		ItemStats stats = (ItemStats)item1.GetComponent(typeof(ItemStats));
		// Energy drops one unit per frame, so the rate follows the frame rate: at 60 frames per
		// second, the 25000 from a burn lasts about 417 seconds.
		stats.energyy = stats.energyy - 1;
		if(bois == 0)
		{
			boiss2.active = false;
			boiss.active = false;
		}
		if(bois == 1)
		{
			boiss2.active = false;
			boiss.active = true;
		}
		if(bois == 2)
		{
			boiss.active = false;
			boiss2.active = true;
		}
		if(UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Alpha1))
		{
			CameraWalk.active = false;
			CameraZoom.active = true;
		}
		if(UnityEngine.Input.GetKeyUp(UnityEngine.KeyCode.Alpha1))
		{
			CameraZoom.active = false;
			CameraWalk.active = true;
		}
		// Holding Alpha2 switches bois from 1 to 2 with a cry, and releasing it sets bois back to
		// 1. At bois 0, Alpha2 does nothing.
		if(UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Alpha2) && bois == 1)
		{
			bois = 2;
			this.audio.PlayOneShot(CrySound);
		}
		if(UnityEngine.Input.GetKeyUp(UnityEngine.KeyCode.Alpha2) && bois == 2) bois = 1;
	}

	public virtual System.Collections.IEnumerator OnTriggerEnter(UnityEngine.Collider objetInfo)
	{
		ItemStats stats = (ItemStats)item1.GetComponent(typeof(ItemStats));
		if(objetInfo.gameObject.tag == "stone")
		{
			stats.stonefire = stats.stonefire + 5;
			UnityEngine.Object.Destroy(objetInfo.gameObject);
		}
		if(objetInfo.gameObject.tag == "mort4" && stats.stonefire > 0)
		{
			CameraBurn.active = true;
			CameraZoom.active = false;
			CameraWalk.active = false;
			// Each stone adds 5 and each burn takes 5, so one stone pays for one burn.
			stats.stonefire = stats.stonefire - 5;
			UnityEngine.Object.Destroy(objetInfo.gameObject);
			stats.energyy = stats.energyy + 25000;
			UnityEngine.Object.Instantiate(reste, this.transform.position, this.transform.rotation);
			this.audio.PlayOneShot(FireSound);
			toad++;
			// Score is pushed by setting toad and raising scoreSubmitPending.
			KongAPI.toad = toad;
			KongAPI.scoreSubmitPending = true;
			bois = 1;
			yield return new UnityEngine.WaitForSeconds(6);
			CameraWalk.active = true;
			CameraZoom.active = false;
			CameraBurn.active = false;
			UnityEngine.Object.Instantiate(smoke, this.transform.position, this.transform.rotation);
		}
		if(objetInfo.gameObject.tag == "k2")
		{
			toad += 50;
			KongAPI.toad = toad;
			KongAPI.scoreSubmitPending = true;
			UnityEngine.Application.LoadLevel("dinoB");
		}
	}

	public virtual void Main()
	{
		item1 = UnityEngine.GameObject.Find("item");
	}
}
