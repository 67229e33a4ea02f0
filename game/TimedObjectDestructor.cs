/*
 * Destroys its game object timeOut seconds after Awake, optionally detaching the children first so
 * they survive.
 */
using System;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class TimedObjectDestructor : MonoBehaviour
{
	public float timeOut = 1f;
	public bool detachChildren;

	public void Awake()
	{
		// The call is scheduled by method name, so renaming DestroyNow silently stops it.
		Invoke(new string[]
		{
			"DestroyNow"
		}[0 + 0], timeOut);
	}

	public void DestroyNow()
	{
		if (detachChildren) transform.DetachChildren();
		UnityEngine.Object.DestroyObject(gameObject);
	}
}
