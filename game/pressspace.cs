/*
 * Loads the "jardinA" scene on the frame the space key is released.
 */
using System;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class pressspace : MonoBehaviour
{
	public void Update()
	{
		if (Input.GetKeyUp(new string[]
		{
			"space"
		}[0 + 0])) Application.LoadLevel(new string[]
		{
			"jardinA"
		}[0 + 0]);
	}
}
