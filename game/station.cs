/*
 * Loads scene vaissoC after a 16-second wait started from Update, or loads vaissoD at once when an
 * object tagged "a" enters the trigger.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using Boo.Lang;
using Boo.Lang.Builtins;
[Serializable()]
public class station : UnityEngine.MonoBehaviour
{
	public virtual void  Start()
	{
	}
	public virtual void  Update()
	{
		// Update runs every frame and starts a new coroutine each time, so the earliest one, begun
		// on the first frame, loads vaissoC about 16 seconds after that frame.
		StartCoroutine_Auto(WaitAndLoadNextLevel());
	}
	public virtual void  OnTriggerEnter(UnityEngine.Collider objetInfo)
	{
		if (objetInfo.gameObject.tag == "a")
		{
			UnityEngine.Application.LoadLevel("vaissoD");
		}
	}
	public virtual IEnumerator  WaitAndLoadNextLevel()
	{
		yield return new UnityEngine.WaitForSeconds(16);
		UnityEngine.Application.LoadLevel("vaissoC");
	}
	public virtual void  Main()
	{
	}
}
