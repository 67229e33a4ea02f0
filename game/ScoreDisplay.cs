/*
 * Writes "SCORE : " followed by score into a GUIText every frame; Main has to find the object that
 * holds it, by name, before Update can use polr.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class ScoreDisplay : MonoBehaviour
{
	private GameObject polr;

	public int score;

	public virtual void Update()
	{
		((GUIText)polr.GetComponent(typeof(GUIText))).text = RuntimeServices.op_Addition("SCORE : ", score);
	}

	public virtual void Main()
	{
		polr = GameObject.Find("item_poljaune");
	}
}
