/*
 * Each frame writes CubeCount into the GUIText on the object that Main looks up, and once energyy
 * falls below zero, resets it to 5000 and loads the dinoA scene.
 */
using UnityEngine;
using System;
using Boo.Lang.Runtime;

[Serializable]
public class ItemStats : MonoBehaviour
{
	private GameObject polr;
	public int CubeCount = 1;
	public int energyy = 1000;
	public int stonefire = 0;
	public int rocheyellow, pollenred, pollenblue, rochered, rocheblue, geo, noirr, scor;
	
	public virtual void Update()
	{
		((GUIText) polr.GetComponent(typeof(GUIText))).text = "  CUBE : " + CubeCount;
		
		if(energyy < 0)
		{
			energyy = 5000;
			Application.LoadLevel("dinoA");
		}
	}
	
	public virtual void Main()
	{
		polr = GameObject.Find("item_poljaune");
	}
}
