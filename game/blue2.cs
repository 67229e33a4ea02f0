/*
 * Loads scene bomb2 when a collider tagged Player or red enters this trigger.
 */
using System;
using UnityEngine;

[Serializable]
public class blue2 : MonoBehaviour
{
	public virtual void OnTriggerEnter(Collider objetInfo)
	{
		if (objetInfo.gameObject.tag == "Player")
		{
			Application.LoadLevel("bomb2");
		}
		if (objetInfo.gameObject.tag == "red")
		{
			Application.LoadLevel("bomb2");
		}
	}
}
