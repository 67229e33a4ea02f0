/*
 * Handles code entry on a GUIText. While a collider tagged "a" stays in this trigger, released
 * digit keys and the letters f, k, l, m and b are appended to the text shown on rep. Each frame,
 * Update first compares the text with "?? = 549" and loads "lieu3" on a match, then reads input,
 * so the level loads on the frame after the last key. Releasing space resets the text to the "?? =
 * " prefix, and leaving the trigger hides the display, stops input and resets the text too.
 */
using System;
using UnityEngine;
using System.Runtime.CompilerServices;
using Boo.Lang.Runtime;


[System.Serializable]
public class dance : MonoBehaviour
{
	public GameObject rep;
	public bool ecrire;
	
	public dance()
	{
	}
	
	public virtual void Update()
	{
		var display = (GUIText) this.rep.GetComponent(typeof(GUIText));
		// This is an exact string match, so any extra character, such as a typed letter, keeps it
		// from matching until space clears the text.
		if (display.text == "?? = 549")
		{
			Application.LoadLevel("lieu3");
		}
		if (Input.GetKeyUp("space"))
		{
			display.text = "?? = ";
		}
		if (this.ecrire)
		{
			// Keys released in the same frame are appended in the order of these checks, digits
			// first, then f, k, l, m, b.
			if (Input.GetKeyUp("0"))
			{
				display.text = RuntimeServices.op_Addition(display.text, "0");
			}
			if (Input.GetKeyUp("1"))
			{
				display.text = RuntimeServices.op_Addition(display.text, "1");
			}
			if (Input.GetKeyUp("2"))
			{
				display.text = RuntimeServices.op_Addition(display.text, "2");
			}
			if (Input.GetKeyUp("3"))
			{
				display.text = RuntimeServices.op_Addition(display.text, "3");
			}
			if (Input.GetKeyUp("4"))
			{
				display.text = RuntimeServices.op_Addition(display.text, "4");
			}
			if (Input.GetKeyUp("5"))
			{
				display.text = RuntimeServices.op_Addition(display.text, "5");
			}
			if (Input.GetKeyUp("6"))
			{
				display.text = RuntimeServices.op_Addition(display.text, "6");
			}
			if (Input.GetKeyUp("7"))
			{
				display.text = RuntimeServices.op_Addition(display.text, "7");
			}
			if (Input.GetKeyUp("8"))
			{
				display.text = RuntimeServices.op_Addition(display.text, "8");
			}
			if (Input.GetKeyUp("9"))
			{
				display.text = RuntimeServices.op_Addition(display.text, "9");
			}
			if (Input.GetKeyUp("f"))
			{
				display.text = RuntimeServices.op_Addition(display.text, "f");
			}
			if (Input.GetKeyUp("k"))
			{
				display.text = RuntimeServices.op_Addition(display.text, "k");
			}
			if (Input.GetKeyUp("l"))
			{
				display.text = RuntimeServices.op_Addition(display.text, "l");
			}
			if (Input.GetKeyUp("m"))
			{
				display.text = RuntimeServices.op_Addition(display.text, "m");
			}
			if (Input.GetKeyUp("b"))
			{
				display.text = RuntimeServices.op_Addition(display.text, "b");
			}
		}
	}
	
	public virtual void OnTriggerStay(Collider objetInfo)
	{
		// OnTriggerStay repeats each physics step, so the display is re-shown and input stays on
		// while the collider remains.
		var display = (GUIText) this.rep.GetComponent(typeof(GUIText));
		if (objetInfo.gameObject.tag == "a")
		{
			display.active = true;
			this.ecrire = true;
		}
	}
	
	public virtual void OnTriggerExit(Collider objetInfo)
	{
		var display = (GUIText) this.rep.GetComponent(typeof(GUIText));
		if (objetInfo.gameObject.tag == "a")
		{
			display.active = false;
			this.ecrire = false;
			display.text = "?? = ";
		}
	}
	
	public virtual void Main()
	{
	}
}
