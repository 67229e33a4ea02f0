/*
 * Each frame loads a scene while a number key from 1 to 5 is held: key 3 loads falaise17 and keys
 * 1, 2, 4 and 5 load falaise11.
 */
using UnityEngine;
using System;
using Boo.Lang.Runtime;

[Serializable]
public class LevelHotkeys : MonoBehaviour
{
	public virtual void Update()
	{
		if(Input.GetKey(KeyCode.Alpha1))
		{
			Application.LoadLevel("falaise11");
		}
		if(Input.GetKey(KeyCode.Alpha2))
		{
			Application.LoadLevel("falaise11");
		}
		if(Input.GetKey(KeyCode.Alpha3))
		{
			Application.LoadLevel("falaise17");
		}
		if(Input.GetKey(KeyCode.Alpha4))
		{
			Application.LoadLevel("falaise11");
		}
		if(Input.GetKey(KeyCode.Alpha5))
		{
			Application.LoadLevel("falaise11");
		}
	}
	
	public virtual void Main()
	{
	}
}
