/*
 * Lets the player type a numeric answer into a GUIText while inside a trigger tagged a, and loads
 * scene lieu2 once the text equals the expected string. Staying in the trigger shows the text and
 * enables typing. Leaving hides the text, disables typing and resets it to its prompt.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[System.Serializable]
public class ecole : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject TextDisplay;
	public bool ecrire;
	public virtual void Update()
	{
		UnityEngine.GUIText display = (UnityEngine.GUIText)TextDisplay.GetComponent(typeof(UnityEngine.GUIText));
		// The text is compared before this frame's keys are added, so the scene loads on the frame
		// after the last character.
		if(display.text == ("?? = 213")) UnityEngine.Application.LoadLevel("lieu2");
		// Space restores the prompt even while typing is off. With no delete key, it is the only
		// way to undo a wrong character.
		if(UnityEngine.Input.GetKeyUp("space")) display.text = ("?? = ");
		if(ecrire)
		{
			// Keys released in the same frame are appended in this listed order, so releasing 3
			// and 1 together adds 13. Typing 2, 1, 3 one per frame after space yields the expected
			// text.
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
			if(UnityEngine.Input.GetKeyUp("b")) display.text = RuntimeServices.op_Addition(display.text, "b");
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
			display.text = ("?? = ");
		}
	}

	public virtual void Main()
	{
	}
}
