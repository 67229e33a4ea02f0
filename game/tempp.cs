/*
 * A coroutine loads the esca5 scene five seconds after Start launches it once; WaitForSeconds
 * counts scaled game time.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using Boo.Lang;
using Boo.Lang.Builtins;
[Serializable()]
public class tempp : UnityEngine.MonoBehaviour
{
	public virtual IEnumerator  WaitAndLoadLevel()
	{
		yield return new UnityEngine.WaitForSeconds(5);
		UnityEngine.Application.LoadLevel("esca5");
	}
	public virtual void  Start()
	{
		StartCoroutine_Auto(WaitAndLoadLevel());
	}
	public virtual void  Main()
	{
	}
}
