/*
 * Loads scene bomb3 when a collider tagged Player or red enters this trigger.
 */
using System;
using UnityEngine;

[Serializable]
public class blue3 : MonoBehaviour
{
	public virtual void OnTriggerEnter(Collider objetInfo)
	{
		if (objetInfo.gameObject.tag == "Player")
		{
			Application.LoadLevel("bomb3");
		}
		if (objetInfo.gameObject.tag == "red")
		{
			Application.LoadLevel("bomb3");
		}
	}
}
