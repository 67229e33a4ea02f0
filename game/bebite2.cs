/*
 * Counts space-key releases and gives CycledObject its First, Second, then Third material on
 * releases one to three; from the fourth release on, PressCount keeps rising but nothing changes.
 */
using System;
using UnityEngine;

[Serializable]
public class bebite2 : MonoBehaviour
{
	public Material FirstMaterial;

	public Material SecondMaterial;

	public Material ThirdMaterial;

	public GameObject CycledObject;

	public int PressCount;

	public virtual void Update()
	{
		if (Input.GetKeyUp("space"))
		{
			PressCount++;
			if (PressCount == 1)
			{
				CycledObject.renderer.sharedMaterial = FirstMaterial;
			}
			if (PressCount == 2)
			{
				CycledObject.renderer.sharedMaterial = SecondMaterial;
			}
			if (PressCount == 3)
			{
				CycledObject.renderer.sharedMaterial = ThirdMaterial;
			}
		}
	}
}
