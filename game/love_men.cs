/*
 * Switches scenes from tagged trigger entries and from inspector flags, and runs a space-key
 * dialogue. Update first lets keys 1 to 3 choose a scene when flow is set. It then starts
 * nine-second delayed loads for each mong flag that is set. Only after that does it step through
 * the conversation, and only while convers is true. The trigger callbacks load scenes directly,
 * except for tag c, which shows and hides the dialogue objects.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class love_men : MonoBehaviour
{
	public GameObject dialogueObject;

	public GameObject menu;

	/// <summary>
	/// When true, Update lets keys 1, 2 and 3 load loveD, loveE or loveF.
	/// </summary>
	public bool flow;

	public bool mong;

	public bool mong2;

	public bool mong3;

	public bool convers;

	public int conv;

	/// <summary>
	/// Waits nine seconds and then loads love_il1. mongol2 and mongol3 follow the same pattern with
	/// their own scenes.
	/// </summary>
	public virtual IEnumerator mongol()
	{
		yield return new WaitForSeconds(9);
		Application.LoadLevel("love_il1");
	}

	public virtual IEnumerator mongol2()
	{
		yield return new WaitForSeconds(9);
		Application.LoadLevel("love_il2");
	}

	public virtual IEnumerator mongol3()
	{
		yield return new WaitForSeconds(9);
		Application.LoadLevel("loveA2");
	}

	public virtual void Update()
	{
		if (flow)
		{
			if (Input.GetKey(KeyCode.Alpha1))
			{
				Application.LoadLevel("loveD");
			}
			if (Input.GetKey(KeyCode.Alpha2))
			{
				Application.LoadLevel("loveE");
			}
			if (Input.GetKey(KeyCode.Alpha3))
			{
				Application.LoadLevel("loveF");
			}
		}
		if (mong)
		{
			StartCoroutine_Auto(mongol());
		}
		if (mong2)
		{
			StartCoroutine_Auto(mongol2());
		}
		if (mong3)
		{
			StartCoroutine_Auto(mongol3());
		}
		// Scene choice and the delayed loads are handled before this return, so they still work
		// when no conversation is active.
		if (!convers)
		{
			return;
		}
		// Counting key releases advances one line per press. Starting from 0, the seventh release
		// reaches 7 and loads loveH.
		if (Input.GetKeyUp("space"))
		{
			conv++;
		}
		if (conv == 1)
		{
			((GUIText)dialogueObject.GetComponent(typeof(GUIText))).text = "It's a good day! No? ";
		}
		if (conv == 2)
		{
			((GUIText)dialogueObject.GetComponent(typeof(GUIText))).text = "With a fog, and... white! ";
		}
		if (conv == 2)
		{
			((GUIText)dialogueObject.GetComponent(typeof(GUIText))).text = "Calm! Full Mysteries!";
		}
		if (conv == 3)
		{
			((GUIText)dialogueObject.GetComponent(typeof(GUIText))).text = "I will like to run, in the park.  ";
		}
		if (conv == 4)
		{
			((GUIText)dialogueObject.GetComponent(typeof(GUIText))).text = "FLYING! In the aerostat!  ";
		}
		if (conv == 5)
		{
			((GUIText)dialogueObject.GetComponent(typeof(GUIText))).text = "Oh! YEAH!  ";
		}
		if (conv == 6)
		{
			((GUIText)dialogueObject.GetComponent(typeof(GUIText))).text = "Go, with me? ";
		}
		if ((conv == 7))
		{
			Application.LoadLevel("loveH");
		}
	}

	public virtual void OnTriggerEnter(Collider objetInfo)
	{
		if (objetInfo.gameObject.tag == "a")
		{
			Application.LoadLevel("loveB");
		}
		if (objetInfo.gameObject.tag == "b")
		{
			Application.LoadLevel("loveC");
		}
		// Only tag c opens the dialogue; the other tags switch scene at once. conv is reset
		// neither here nor on exit, so the conversation resumes where it stopped.
		if (objetInfo.gameObject.tag == "c")
		{
			dialogueObject.active = true;
			menu.active = true;
			((GUIText)dialogueObject.GetComponent(typeof(GUIText))).text = "Hi!";
		}
		if (objetInfo.gameObject.tag == "d")
		{
			Application.LoadLevel("loveG");
		}
		if (objetInfo.gameObject.tag == "e")
		{
			Application.LoadLevel("loveB3");
		}
		if (objetInfo.gameObject.tag == "f")
		{
			Application.LoadLevel("loveB2");
		}
	}

	public virtual void OnTriggerExit(Collider objetInfo)
	{
		if (objetInfo.gameObject.tag == "c")
		{
			dialogueObject.active = false;
			menu.active = false;
		}
	}

	public virtual void Main()
	{
	}
}
