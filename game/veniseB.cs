/*
 * Loads the "veniseC" scene when an object tagged "a" enters this trigger. Other tags do nothing.
 */
using System;
using Boo.Lang.Runtime;
using Boo.Lang;
using Boo.Lang.Builtins;
[Serializable()]
public class veniseB : UnityEngine.MonoBehaviour
{
	public virtual void  OnTriggerEnter(UnityEngine.Collider objetInfo)
	{
		if (objetInfo.gameObject.tag == "a")
		{
			UnityEngine.Application.LoadLevel("veniseC");
		}
	}
	public virtual void  Main()
	{
	}
}
