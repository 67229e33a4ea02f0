/*
 * While an object tagged a stays in this trigger, released digits, f, k, l, m and period are
 * appended to a GUIText whose prompt is (a+b+c)/5 = ? after a reset. Text equal to that prompt
 * plus 51.6 loads scene hiver_final. Leaving the trigger hides the text, turns typing off and
 * restores the prompt.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[System.Serializable]
public class hiver_suite2 : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject TextDisplay;
	public bool ecrire;
	public virtual void Update()
	{
		UnityEngine.GUIText display = (UnityEngine.GUIText)TextDisplay.GetComponent(typeof(UnityEngine.GUIText));
		// This is checked before new keys are added each frame, so after typing 5, 1, ., 6 the
		// scene loads one frame later. Any extra character blocks the match until space resets the
		// text.
		if(display.text == ("(a+b+c)/5 = ? 51.6")) UnityEngine.Application.LoadLevel("hiver_final");
		if(UnityEngine.Input.GetKeyUp("space")) display.text = ("(a+b+c)/5 = ? ");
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
			// Several keys released in one frame are appended in this listed order, digits first
			// and period last.
			if(UnityEngine.Input.GetKeyUp(".")) display.text = RuntimeServices.op_Addition(display.text, ".");
		}
	}

	/// <summary>
	/// Typing is re-enabled on each step spent in the trigger; only OnTriggerExit turns it off.
	/// </summary>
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
			display.text = ("(a+b+c)/5 = ? ");
		}
	}

	public virtual void Main()
	{
	}
}
