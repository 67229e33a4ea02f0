/*
 * Copies whether an object tagged k1 is inside this trigger into one of three lever flags on the
 * hero's IslandInteriorController2. Entering sets the flag to 1 and leaving sets it to 0.
 */
using System;
using UnityEngine;

[System.Serializable]
public class FlagSetter : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Picks the flag: 1, 2 or 3 selects LeverOne, LeverTwo or LeverThree, and any other value
	/// changes nothing.
	/// </summary>
	public int iden = 1;
	public UnityEngine.GameObject hero;
	public virtual void Start()
	{
	}

	public virtual void OnTriggerEnter(UnityEngine.Collider objetInfo)
	{
		IslandInteriorController2 controller = (IslandInteriorController2)hero.GetComponent(typeof(IslandInteriorController2));
		if(iden == 1 && objetInfo.gameObject.tag == "k1") controller.LeverOne = 1;
		if(iden == 2 && objetInfo.gameObject.tag == "k1") controller.LeverTwo = 1;
		if(iden == 3 && objetInfo.gameObject.tag == "k1") controller.LeverThree = 1;
	}

	public virtual void OnTriggerExit(UnityEngine.Collider objetInfo)
	{
		IslandInteriorController2 controller = (IslandInteriorController2)hero.GetComponent(typeof(IslandInteriorController2));
		if(iden == 1 && objetInfo.gameObject.tag == "k1") controller.LeverOne = 0;
		if(iden == 2 && objetInfo.gameObject.tag == "k1") controller.LeverTwo = 0;
		if(iden == 3 && objetInfo.gameObject.tag == "k1") controller.LeverThree = 0;
	}

	public virtual void Main()
	{
	}
}
