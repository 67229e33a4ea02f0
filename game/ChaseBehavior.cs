using System;
using Boo.Lang.Runtime;
using Boo.Lang;
using Boo.Lang.Builtins;
[Serializable()]
public class ChaseBehavior : UnityEngine.MonoBehaviour
{
	// ok 1 sends the creature after the object tagged "Player"; 0 leaves it where it is.
	public int ok;
	public float speed;
	public ChaseBehavior()
	{
		speed = 3f;
	}
	public virtual void  Update()
	{
		UnityEngine.GameObject player = UnityEngine.GameObject.FindWithTag("Player");
		if (ok == 1 && player != null)
		{
			this.transform.LookAt(player.transform);
			this.transform.Translate(UnityEngine.Vector3.forward * speed * UnityEngine.Time.deltaTime);
		}
	}
	public virtual void  Main()
	{
	}
}
