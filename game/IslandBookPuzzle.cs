/*
 * Runs a book puzzle through trigger tags and retagging. Entering tag b arms prendre. Releasing E
 * at tag a then removes the plume object and retags livre to c, which opens a typing prompt. The
 * right word retags livre to d, and its trigger shows the last page. Score steps reach KongAPI by
 * setting toad and raising scoreSubmitPending.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[System.Serializable]
public class IslandBookPuzzle : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject livre;
	public UnityEngine.GameObject plume;
	public UnityEngine.GameObject page;
	public UnityEngine.GameObject parle;
	public UnityEngine.GameObject parle2;
	public UnityEngine.GameObject TextDisplay;
	public UnityEngine.GameObject page3;
	public bool ecrire;
	public bool prendre;
	public UnityEngine.GameObject magic;
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		UnityEngine.GUIText display = (UnityEngine.GUIText)TextDisplay.GetComponent(typeof(UnityEngine.GUIText));
		// This is checked every frame before the frame's keys are appended, so a completed answer
		// is acted on one frame later. The branch closes the prompt, so no further letters are
		// added.
		if(display.text == ("?? = queen"))
		{
			livre.tag = "d";
			parle2.active = false;
			TextDisplay.active = false;
			ecrire = false;
		}
		// Space is the only way to clear a mistake, since no key removes a single character. It
		// works even while typing is off.
		if(UnityEngine.Input.GetKeyUp("space")) display.text = ("?? = ");
		// Only these fifteen letters are accepted. If several are released in one frame, they are
		// appended in this listed order. After space, releasing q, u, e, e, n one per frame yields
		// the expected string.
		if(ecrire)
		{
			if(UnityEngine.Input.GetKeyUp("e")) display.text = RuntimeServices.op_Addition(display.text, "e");
			if(UnityEngine.Input.GetKeyUp("a")) display.text = RuntimeServices.op_Addition(display.text, "a");
			if(UnityEngine.Input.GetKeyUp("i")) display.text = RuntimeServices.op_Addition(display.text, "i");
			if(UnityEngine.Input.GetKeyUp("o")) display.text = RuntimeServices.op_Addition(display.text, "o");
			if(UnityEngine.Input.GetKeyUp("p")) display.text = RuntimeServices.op_Addition(display.text, "p");
			if(UnityEngine.Input.GetKeyUp("c")) display.text = RuntimeServices.op_Addition(display.text, "c");
			if(UnityEngine.Input.GetKeyUp("q")) display.text = RuntimeServices.op_Addition(display.text, "q");
			if(UnityEngine.Input.GetKeyUp("u")) display.text = RuntimeServices.op_Addition(display.text, "u");
			if(UnityEngine.Input.GetKeyUp("n")) display.text = RuntimeServices.op_Addition(display.text, "n");
			if(UnityEngine.Input.GetKeyUp("w")) display.text = RuntimeServices.op_Addition(display.text, "w");
			if(UnityEngine.Input.GetKeyUp("f")) display.text = RuntimeServices.op_Addition(display.text, "f");
			if(UnityEngine.Input.GetKeyUp("k")) display.text = RuntimeServices.op_Addition(display.text, "k");
			if(UnityEngine.Input.GetKeyUp("l")) display.text = RuntimeServices.op_Addition(display.text, "l");
			if(UnityEngine.Input.GetKeyUp("m")) display.text = RuntimeServices.op_Addition(display.text, "m");
			if(UnityEngine.Input.GetKeyUp("b")) display.text = RuntimeServices.op_Addition(display.text, "b");
		}
	}

	public virtual void OnTriggerEnter(UnityEngine.Collider objetInfo)
	{
		if(objetInfo.gameObject.tag == "b")
		{
			page.active = true;
			prendre = true;
		}
		if(objetInfo.gameObject.tag == "c")
		{
			parle2.active = true;
			TextDisplay.active = true;
			ecrire = true;
		}
		if(objetInfo.gameObject.tag == "d")
		{
			page3.active = true;
			magic.active = true;
			KongAPI.toad = 5;
			KongAPI.scoreSubmitPending = true;
		}
	}

	public virtual void OnTriggerStay(UnityEngine.Collider objetInfo)
	{
		// Requires prendre, which is set by entering a tag b trigger and never cleared here.
		if(objetInfo.gameObject.tag == "a" && UnityEngine.Input.GetKeyUp("e") && prendre)
		{
			UnityEngine.Object.Destroy(plume);
			livre.tag = "c";
			parle.active = false;
			KongAPI.toad = 2;
			KongAPI.scoreSubmitPending = true;
		}
	}

	public virtual void OnTriggerExit(UnityEngine.Collider objetInfo)
	{
		if(objetInfo.gameObject.tag == "b")
		{
			page.active = false;
			parle.active = true;
		}
		if(objetInfo.gameObject.tag == "c")
		{
			parle2.active = false;
			TextDisplay.active = false;
			ecrire = false;
		}
		if(objetInfo.gameObject.tag == "d") page3.active = false;
	}

	public virtual void Main()
	{
	}
}
