using System;
using Boo.Lang.Runtime;
using Boo.Lang;
using Boo.Lang.Builtins;
[Serializable()]
public class WanderBehavior : UnityEngine.MonoBehaviour
{
	// ok 1 lets the creature roam within range of where it started; 0 stops it.
	public int ok;
	public float speed;
	public float range;
	private UnityEngine.Vector3 home;
	private UnityEngine.Vector3 goal;
	public WanderBehavior()
	{
		ok = 1;
		speed = 2f;
		range = 10f;
	}
	public virtual void  Start()
	{
		home = this.transform.position;
		goal = home;
	}
	public virtual void  Update()
	{
		if (ok == 1)
		{
			// Each goal reached, a new one is drawn around the start point, at its height.
			if (UnityEngine.Vector3.Distance(this.transform.position, goal) < 0.5f)
			{
				goal = home + UnityEngine.Random.insideUnitSphere * range;
				goal.y = home.y;
			}
			this.transform.LookAt(goal);
			this.transform.Translate(UnityEngine.Vector3.forward * speed * UnityEngine.Time.deltaTime);
		}
	}
	public virtual void  Main()
	{
	}
}
