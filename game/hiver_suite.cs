/*
 * Shows the prompt (a+b+c+d)/4 = ? in a GUIText and accepts typed digits, a few letters and a
 * period while an object tagged a stays in this trigger. When the text equals the prompt followed
 * by 114.75, it loads scene hiver_suite3. Leaving the trigger hides the text, stops typing and
 * restores the prompt.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[System.Serializable]
public class hiver_suite : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject TextDisplay;
	public bool ecrire;
	public virtual void Update()
	{
		UnityEngine.GUIText display = (UnityEngine.GUIText)TextDisplay.GetComponent(typeof(UnityEngine.GUIText));
		// This is an exact string match, tested before this frame's keys are appended. A trailing
		// space or extra character never matches, and the load happens on the frame after the
		// final 5.
		if(display.text == ("(a+b+c+d)/4 = ? 114.75")) UnityEngine.Application.LoadLevel("hiver_suite3");
		// Resets to the prompt even when typing is off; no key deletes a single character.
		if(UnityEngine.Input.GetKeyUp("space")) display.text = ("(a+b+c+d)/4 = ? ");
		if(ecrire)
		{
			if(UnityEngine.Input.GetKeyUp("0")) display.text = RuntimeServices.op_Addition(display.text, "0");
			if(UnityEngine.Input.GetKeyUp("1")) display.text = RuntimeServices.op_Addition(display.text, "1");
			if(UnityEngine.Input.GetKeyUp("2")) display.text = RuntimeServices.op_Addition(display.text, "2");
			if(UnityEngine.Input.GetKeyUp("3")) display.text = RuntimeServices.op_Addition(display.text, "3");
			if(UnityEngine.Input.GetKeyUp("4")) display.text = RuntimeServices.op_Addition(display.text, "4");
			if(UnityEngine.Input.GetKeyUp("5")) display.text = RuntimeServices.op_Addition(display.text, "5");
			if(UnityEngine.Input.GetKeyUp("6")) display.text = RuntimeServices.op_Addition(display.text, "6");
			if(UnityEngine.Input.GetKeyUp("7")) display.text = RuntimeServices.op_Addition(display.text, "7");
			if(UnityEngine.Input.GetKeyUp("8")) display.text = RuntimeServices.op_Addition(display.text, "8");
			if(UnityEngine.Input.GetKeyUp("9")) display.text = RuntimeServices.op_Addition(display.text, "9");
			if(UnityEngine.Input.GetKeyUp("f")) display.text = RuntimeServices.op_Addition(display.text, "f");
			if(UnityEngine.Input.GetKeyUp("k")) display.text = RuntimeServices.op_Addition(display.text, "k");
			if(UnityEngine.Input.GetKeyUp("l")) display.text = RuntimeServices.op_Addition(display.text, "l");
			if(UnityEngine.Input.GetKeyUp("m")) display.text = RuntimeServices.op_Addition(display.text, "m");
			// The period key is named "." here. After a reset, releasing 1, 1, 4, ., 7, 5 in
			// separate frames builds the expected text, while keys released together land in
			// listed order.
			if(UnityEngine.Input.GetKeyUp(".")) display.text = RuntimeServices.op_Addition(display.text, ".");
		}
	}

	public virtual void OnTriggerStay(UnityEngine.Collider objetInfo)
	{
		UnityEngine.GUIText display = (UnityEngine.GUIText)TextDisplay.GetComponent(typeof(UnityEngine.GUIText));
		if(objetInfo.gameObject.tag == "a")
		{
			display.active = true;
			ecrire = true;
		}
	}

	public virtual void OnTriggerExit(UnityEngine.Collider objetInfo)
	{
		UnityEngine.GUIText display = (UnityEngine.GUIText)TextDisplay.GetComponent(typeof(UnityEngine.GUIText));
		if(objetInfo.gameObject.tag == "a")
		{
			display.active = false;
			ecrire = false;
			display.text = ("(a+b+c+d)/4 = ? ");
		}
	}

	public virtual void Main()
	{
	}
}
