/*
 * Starts a coroutine in Start that waits 23 seconds of scaled game time, then activates the
 * GameObject assigned to aa.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using System.Runtime.CompilerServices;
using Boo.Lang.Runtime;


[System.Serializable]
public class DelayedActivator : MonoBehaviour
{
	public GameObject aa;
	
	public DelayedActivator()
	{
	}
	
	public virtual void Start()
	{
		StartCoroutine(yoo());
	}
	
	public virtual void Update()
	{
	}
	
	public virtual IEnumerator yoo()
	{
		yield return new WaitForSeconds(23);
		this.aa.active = true;
	}
	
	public virtual void Main()
	{
	}
}
