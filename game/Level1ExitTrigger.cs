/*
 * Loads scene bomb1 when a collider tagged Player or red enters this trigger.
 */
using System;
using UnityEngine;

[Serializable]
public class Level1ExitTrigger : MonoBehaviour
{
	public virtual void OnTriggerEnter(Collider objetInfo)
	{
		if (objetInfo.gameObject.tag == "Player")
		{
			Application.LoadLevel("bomb1");
		}
		if (objetInfo.gameObject.tag == "red")
		{
			Application.LoadLevel("bomb1");
		}
	}
}
