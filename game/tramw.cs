/*
 * Runs a typed-answer puzzle on a GUIText. While an object tagged "a" stays in the trigger, the
 * text is shown and ecrire lets key releases append characters to it. Update loads hiver_suite
 * once the text reads the prompt followed by 114.75, and space resets the text to the bare prompt.
 * Leaving the trigger hides the text, stops input and resets it. TextObject must carry a GUIText,
 * because every callback looks it up and casts it.
 */
using System;
using Boo.Lang.Runtime;
using Boo.Lang;
using Boo.Lang.Builtins;
[Serializable()]
public class tramw : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject TextObject;
	public bool ecrire;
	public virtual void  Update()
	{
		UnityEngine.GUIText answerText = (UnityEngine.GUIText) TextObject.GetComponent(typeof(UnityEngine.GUIText));
		// This is an exact string match. The prompt ends with a space, so releasing 1, 1, 4, ., 7,
		// 5 after it gives the winning text, and any wrong character needs a space reset.
		if (answerText.text == "(a+b+c+d)/4 = ? 114.75")
		{
			UnityEngine.Application.LoadLevel("hiver_suite");
		}
		// Space is checked regardless of ecrire, so it resets the text even outside the trigger.
		if (UnityEngine.Input.GetKeyUp("space"))
		{
			answerText.text = "(a+b+c+d)/4 = ? ";
		}
		if (ecrire)
		{
			// GetKeyUp fires only on the release frame, so each press adds one character; keys
			// released in the same frame are appended in the order of these checks.
			if (UnityEngine.Input.GetKeyUp("0"))
			{
				answerText.text = RuntimeServices.op_Addition(answerText.text, "0");
			}
			if (UnityEngine.Input.GetKeyUp("1"))
			{
				answerText.text = RuntimeServices.op_Addition(answerText.text, "1");
			}
			if (UnityEngine.Input.GetKeyUp("2"))
			{
				answerText.text = RuntimeServices.op_Addition(answerText.text, "2");
			}
			if (UnityEngine.Input.GetKeyUp("3"))
			{
				answerText.text = RuntimeServices.op_Addition(answerText.text, "3");
			}
			if (UnityEngine.Input.GetKeyUp("4"))
			{
				answerText.text = RuntimeServices.op_Addition(answerText.text, "4");
			}
			if (UnityEngine.Input.GetKeyUp("5"))
			{
				answerText.text = RuntimeServices.op_Addition(answerText.text, "5");
			}
			if (UnityEngine.Input.GetKeyUp("6"))
			{
				answerText.text = RuntimeServices.op_Addition(answerText.text, "6");
			}
			if (UnityEngine.Input.GetKeyUp("7"))
			{
				answerText.text = RuntimeServices.op_Addition(answerText.text, "7");
			}
			if (UnityEngine.Input.GetKeyUp("8"))
			{
				answerText.text = RuntimeServices.op_Addition(answerText.text, "8");
			}
			if (UnityEngine.Input.GetKeyUp("9"))
			{
				answerText.text = RuntimeServices.op_Addition(answerText.text, "9");
			}
			// Besides the digits and the dot, the letters f, k, l and m can be typed, though none
			// appears in the winning answer.
			if (UnityEngine.Input.GetKeyUp("f"))
			{
				answerText.text = RuntimeServices.op_Addition(answerText.text, "f");
			}
			if (UnityEngine.Input.GetKeyUp("k"))
			{
				answerText.text = RuntimeServices.op_Addition(answerText.text, "k");
			}
			if (UnityEngine.Input.GetKeyUp("l"))
			{
				answerText.text = RuntimeServices.op_Addition(answerText.text, "l");
			}
			if (UnityEngine.Input.GetKeyUp("m"))
			{
				answerText.text = RuntimeServices.op_Addition(answerText.text, "m");
			}
			if (UnityEngine.Input.GetKeyUp("."))
			{
				answerText.text = RuntimeServices.op_Addition(answerText.text, ".");
			}
		}
	}
	public virtual void  OnTriggerStay(UnityEngine.Collider objetInfo)
	{
		UnityEngine.GUIText answerText = (UnityEngine.GUIText) TextObject.GetComponent(typeof(UnityEngine.GUIText));
		// This runs on every physics step while the object stays, so it shows the text and enables
		// typing again and again; repeating the same values changes nothing.
		if (objetInfo.gameObject.tag == "a")
		{
			answerText.active = true;
			ecrire = true;
		}
	}
	public virtual void  OnTriggerExit(UnityEngine.Collider objetInfo)
	{
		UnityEngine.GUIText answerText = (UnityEngine.GUIText) TextObject.GetComponent(typeof(UnityEngine.GUIText));
		if (objetInfo.gameObject.tag == "a")
		{
			answerText.active = false;
			ecrire = false;
			// Resetting on exit keeps a half-typed answer from carrying over to the next visit.
			answerText.text = "(a+b+c+d)/4 = ? ";
		}
	}
	public virtual void  Main()
	{
	}
}
