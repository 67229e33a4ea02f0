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
		UnityEngine.GUIText cc = (UnityEngine.GUIText) TextObject.GetComponent(typeof(UnityEngine.GUIText));
		// The answer line counts as solved only when its text is exactly this string, so any extra
		// key typed after "114.75" blocks the load until space clears it.
		if (cc.text == "(a+b+c+d)/4 = ? 114.75")
		{
			UnityEngine.Application.LoadLevel("hiver_suite");
		}
		// Space resets the line to the bare prompt and drops any typed answer.
		if (UnityEngine.Input.GetKeyUp("space"))
		{
			cc.text = "(a+b+c+d)/4 = ? ";
		}
		// Keys are read only while ecrire is true, which OnTriggerStay sets while an "a"-tagged
		// object stays inside the trigger.
		if (ecrire)
		{
			if (UnityEngine.Input.GetKeyUp("0"))
			{
				cc.text = RuntimeServices.op_Addition(cc.text, "0");
			}
			if (UnityEngine.Input.GetKeyUp("1"))
			{
				cc.text = RuntimeServices.op_Addition(cc.text, "1");
			}
			if (UnityEngine.Input.GetKeyUp("2"))
			{
				cc.text = RuntimeServices.op_Addition(cc.text, "2");
			}
			if (UnityEngine.Input.GetKeyUp("3"))
			{
				cc.text = RuntimeServices.op_Addition(cc.text, "3");
			}
			if (UnityEngine.Input.GetKeyUp("4"))
			{
				cc.text = RuntimeServices.op_Addition(cc.text, "4");
			}
			if (UnityEngine.Input.GetKeyUp("5"))
			{
				cc.text = RuntimeServices.op_Addition(cc.text, "5");
			}
			if (UnityEngine.Input.GetKeyUp("6"))
			{
				cc.text = RuntimeServices.op_Addition(cc.text, "6");
			}
			if (UnityEngine.Input.GetKeyUp("7"))
			{
				cc.text = RuntimeServices.op_Addition(cc.text, "7");
			}
			if (UnityEngine.Input.GetKeyUp("8"))
			{
				cc.text = RuntimeServices.op_Addition(cc.text, "8");
			}
			if (UnityEngine.Input.GetKeyUp("9"))
			{
				cc.text = RuntimeServices.op_Addition(cc.text, "9");
			}
			// Letters and "." append just like digits, so a wrong entry has to be cleared with
			// space.
			if (UnityEngine.Input.GetKeyUp("f"))
			{
				cc.text = RuntimeServices.op_Addition(cc.text, "f");
			}
			if (UnityEngine.Input.GetKeyUp("k"))
			{
				cc.text = RuntimeServices.op_Addition(cc.text, "k");
			}
			if (UnityEngine.Input.GetKeyUp("l"))
			{
				cc.text = RuntimeServices.op_Addition(cc.text, "l");
			}
			if (UnityEngine.Input.GetKeyUp("m"))
			{
				cc.text = RuntimeServices.op_Addition(cc.text, "m");
			}
			if (UnityEngine.Input.GetKeyUp("."))
			{
				cc.text = RuntimeServices.op_Addition(cc.text, ".");
			}
		}
	}
	public virtual void  OnTriggerStay(UnityEngine.Collider objetInfo)
	{
		UnityEngine.GUIText cc = (UnityEngine.GUIText) TextObject.GetComponent(typeof(UnityEngine.GUIText));
		if (objetInfo.gameObject.tag == "a")
		{
			cc.active = true;
			ecrire = true;
		}
	}
	public virtual void  OnTriggerExit(UnityEngine.Collider objetInfo)
	{
		UnityEngine.GUIText cc = (UnityEngine.GUIText) TextObject.GetComponent(typeof(UnityEngine.GUIText));
		if (objetInfo.gameObject.tag == "a")
		{
			cc.active = false;
			ecrire = false;
			cc.text = "(a+b+c+d)/4 = ? ";
		}
	}
	public virtual void  Main()
	{
	}
}
