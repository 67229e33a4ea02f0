/*
 * Loads the scene "school3" once a collider tagged "a" stays inside this trigger; OnTriggerStay
 * repeats each physics step while they overlap.
 */
using System;
using UnityEngine;
using System.Runtime.CompilerServices;
using Boo.Lang.Runtime;


[System.Serializable]
public class LevelExitTrigger : MonoBehaviour
{
	public LevelExitTrigger()
	{
	}
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void OnTriggerStay(Collider objetInfo)
	{
		if (objetInfo.gameObject.tag == "a")
		{
			Application.LoadLevel("school3");
		}
	}
	
	public virtual void Main()
	{
	}
}
