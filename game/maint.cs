/*
 * Holds an inspector-editable Multiplier, 1 by default, and its Update does nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class maint : MonoBehaviour {  
	public int Multiplier;
	public maint() {
		Multiplier = 1;
	}
	public virtual  void  Update (){}
}
