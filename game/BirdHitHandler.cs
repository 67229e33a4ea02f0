/*
 * On trigger contact with an object tagged "Player" or "mort3", this object stops wandering,
 * starts chasing and plays the crie clip once. Contact with any other tag changes nothing.
 */
using System;
using Boo.Lang.Runtime;
using Boo.Lang;
using Boo.Lang.Builtins;
[Serializable()]
public class BirdHitHandler : UnityEngine.MonoBehaviour
{
	public UnityEngine.AudioClip crie;
	public virtual void  Start()
	{
	}
	public virtual void  Update()
	{
	}
	public virtual void  OnTriggerEnter(UnityEngine.Collider objetInfo)
	{
		// Both components must be on this object. The swap sets WanderBehavior.ok to 0 and
		// ChaseBehavior.ok to 1.
		WanderBehavior wander = (WanderBehavior) this.GetComponent(typeof(WanderBehavior));
		ChaseBehavior chase = (ChaseBehavior) this.GetComponent(typeof(ChaseBehavior));
		// Both tag branches run the same three steps, so a change to one branch should be copied
		// to the other.
		if (objetInfo.gameObject.tag == "Player")
		{
			wander.ok = 0;
			chase.ok = 1;
			this.audio.PlayOneShot(crie);
		}
		else if (objetInfo.gameObject.tag == "mort3")
		{
			wander.ok = 0;
			chase.ok = 1;
			this.audio.PlayOneShot(crie);
		}
	}
	public virtual void  Main()
	{
	}
}
