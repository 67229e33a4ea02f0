using System;
using UnityEngine;
using System.Runtime.CompilerServices;
using Boo.Lang.Runtime;


/// <summary>
/// A code pad. While the "a"-tagged collider is inside, number and letter key releases are appended
/// to the rep text.
/// </summary>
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
		var a = (GUIText) this.rep.GetComponent(typeof(GUIText));
		// The text is checked before this frame's key input, so a matching code loads the level on
		// the following frame.
		if (a.text == "?? = 549")
		{
			Application.LoadLevel("lieu3");
		}
		// A space release clears the entry back to the prefix, whatever ecrire holds.
		if (Input.GetKeyUp("space"))
		{
			a.text = "?? = ";
		}
		if (this.ecrire)
		{
			if (Input.GetKeyUp("0"))
			{
				a.text = RuntimeServices.op_Addition(a.text, "0");
			}
			if (Input.GetKeyUp("1"))
			{
				a.text = RuntimeServices.op_Addition(a.text, "1");
			}
			if (Input.GetKeyUp("2"))
			{
				a.text = RuntimeServices.op_Addition(a.text, "2");
			}
			if (Input.GetKeyUp("3"))
			{
				a.text = RuntimeServices.op_Addition(a.text, "3");
			}
			if (Input.GetKeyUp("4"))
			{
				a.text = RuntimeServices.op_Addition(a.text, "4");
			}
			if (Input.GetKeyUp("5"))
			{
				a.text = RuntimeServices.op_Addition(a.text, "5");
			}
			if (Input.GetKeyUp("6"))
			{
				a.text = RuntimeServices.op_Addition(a.text, "6");
			}
			if (Input.GetKeyUp("7"))
			{
				a.text = RuntimeServices.op_Addition(a.text, "7");
			}
			if (Input.GetKeyUp("8"))
			{
				a.text = RuntimeServices.op_Addition(a.text, "8");
			}
			if (Input.GetKeyUp("9"))
			{
				a.text = RuntimeServices.op_Addition(a.text, "9");
			}
			if (Input.GetKeyUp("f"))
			{
				a.text = RuntimeServices.op_Addition(a.text, "f");
			}
			if (Input.GetKeyUp("k"))
			{
				a.text = RuntimeServices.op_Addition(a.text, "k");
			}
			if (Input.GetKeyUp("l"))
			{
				a.text = RuntimeServices.op_Addition(a.text, "l");
			}
			if (Input.GetKeyUp("m"))
			{
				a.text = RuntimeServices.op_Addition(a.text, "m");
			}
			if (Input.GetKeyUp("b"))
			{
				a.text = RuntimeServices.op_Addition(a.text, "b");
			}
		}
	}
	
	public virtual void OnTriggerStay(Collider objetInfo)
	{
		var a = (GUIText) this.rep.GetComponent(typeof(GUIText));
		if (objetInfo.gameObject.tag == "a")
		{
			a.active = true;
			this.ecrire = true;
		}
	}
	
	public virtual void OnTriggerExit(Collider objetInfo)
	{
		var a = (GUIText) this.rep.GetComponent(typeof(GUIText));
		if (objetInfo.gameObject.tag == "a")
		{
			a.active = false;
			this.ecrire = false;
			// The prefix is restored on leaving, so the next entry starts fresh.
			a.text = "?? = ";
		}
	}
	
	public virtual void Main()
	{
	}
}
