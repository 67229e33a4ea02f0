/*
 * Loads scene bomb4 when a collider tagged Player or red enters this trigger.
 */
using System;
using UnityEngine;

[Serializable]
public class blue4 : MonoBehaviour
{
	public virtual void OnTriggerEnter(Collider objetInfo)
	{
		if (objetInfo.gameObject.tag == "Player")
		{
			Application.LoadLevel("bomb4");
		}
		if (objetInfo.gameObject.tag == "red")
		{
			Application.LoadLevel("bomb4");
		}
	}
}
