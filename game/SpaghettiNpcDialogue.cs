/*
 * Runs every conversation and scene switch in an area, driven by Unity trigger callbacks on tagged
 * colliders. Entering a tag either loads a scene or shows a one-line message. Staying in k3 or b
 * runs a short V-key exchange. Leaving a tag hides the text and resets the shared conv counter.
 * The k3 exchange sets hasSpaghettiRecipe, which decides what the b exchange offers. Update
 * handles two flag-driven exits: one is triggered by a key and one by a timer.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class SpaghettiNpcDialogue : MonoBehaviour
{
	public GameObject dialogueObject;

	public GameObject menu;

	/// <summary>
	/// Read by Update: while true, holding K loads grec35.
	/// </summary>
	public bool exitUnlocked;

	public int conv;

	/// <summary>
	/// Set once the k3 exchange reaches its second line. It picks which of the two b branches runs,
	/// and nothing in this class clears it.
	/// </summary>
	public bool hasSpaghettiRecipe;

	public bool delayedLoadEnabled;

	public virtual void Update()
	{
		if (exitUnlocked && Input.GetKey("k"))
		{
			Application.LoadLevel("grec35");
		}
		if (delayedLoadEnabled)
		{
			// This runs on each frame the flag is set, so each such frame starts another
			// eight-second wait toward grec55.
			StartCoroutine_Auto(WaitAndLoadGrec55());
		}
	}

	public virtual IEnumerator WaitAndLoadGrec55()
	{
		yield return new WaitForSeconds(8);
		Application.LoadLevel("grec55");
	}

	public virtual void OnTriggerStay(Collider objetInfo)
	{
		// The prompt is rewritten on every stay call, and the conv checks below then overwrite it.
		// For example, the first V press moves conv from 0 to 1, so the rope line shows and the
		// recipe flag is set. A second press makes conv 2, which is reset to 0 in the same call,
		// so the prompt returns.
		if (objetInfo.gameObject.tag == "k3")
		{
			dialogueObject.active = true;
			menu.active = true;
			((GUIText)dialogueObject.GetComponent(typeof(GUIText))).text = "Help me, mister! Please! I can't exit! Press V";
			if (Input.GetKeyDown("v"))
			{
				conv++;
			}
			if (conv == 1)
			{
				((GUIText)dialogueObject.GetComponent(typeof(GUIText))).text = "I need spaghati to make a rope!";
				hasSpaghettiRecipe = true;
			}
			if ((conv == 2))
			{
				conv = 0;
			}
		}
		if (objetInfo.gameObject.tag == "b" && !hasSpaghettiRecipe)
		{
			dialogueObject.active = true;
			menu.active = true;
			((GUIText)dialogueObject.GetComponent(typeof(GUIText))).text = "We eat spaghati! Hum...";
		}
		// This branch uses the same conv counter as k3. Pressing V once shows the Yes/No choice,
		// and pressing 1 loads grec40.
		if (objetInfo.gameObject.tag == "b" && hasSpaghettiRecipe)
		{
			dialogueObject.active = true;
			menu.active = true;
			((GUIText)dialogueObject.GetComponent(typeof(GUIText))).text = "You want a spaghati? Press V";
			if (Input.GetKeyDown("v"))
			{
				conv++;
			}
			if (conv == 1)
			{
				((GUIText)dialogueObject.GetComponent(typeof(GUIText))).text = "1- Yes  2- No";
				if (Input.GetKey(KeyCode.Alpha1))
				{
					Application.LoadLevel("grec40");
				}
				if (Input.GetKey(KeyCode.Alpha2))
				{
					// Choosing 2 resets the counter and hides both objects. The next stay call for
					// this trigger shows them again with the prompt.
					conv = 0;
					dialogueObject.active = false;
					menu.active = false;
				}
			}
			if ((conv == 2))
			{
				conv = 0;
			}
		}
	}

	public virtual void OnTriggerEnter(Collider objetInfo)
	{
		if (objetInfo.gameObject.tag == "a")
		{
			Application.LoadLevel("grec30");
		}
		if (objetInfo.gameObject.tag == "d")
		{
			Application.LoadLevel("grec45");
		}
		if (objetInfo.gameObject.tag == "k1")
		{
			dialogueObject.active = true;
			menu.active = true;
			((GUIText)dialogueObject.GetComponent(typeof(GUIText))).text = "I am locked the fence! HiHiHi !";
		}
		if (objetInfo.gameObject.tag == "k2")
		{
			dialogueObject.active = true;
			menu.active = true;
			((GUIText)dialogueObject.GetComponent(typeof(GUIText))).text = "I have a key! Gna Gna Gna";
		}
		if (objetInfo.gameObject.tag == "c")
		{
			dialogueObject.active = true;
			menu.active = true;
			((GUIText)dialogueObject.GetComponent(typeof(GUIText))).text = "Ok! You have a spaghati!";
		}
	}

	/// <summary>
	/// Each tag that shows text on enter or stay hides it here and resets conv, so a conversation
	/// starts from its first line on return. Tags a and d load scenes instead and have no case
	/// here.
	/// </summary>
	public virtual void OnTriggerExit(Collider objetInfo)
	{
		if (objetInfo.gameObject.tag == "k1")
		{
			dialogueObject.active = false;
			menu.active = false;
			conv = 0;
		}
		if (objetInfo.gameObject.tag == "k2")
		{
			dialogueObject.active = false;
			menu.active = false;
			conv = 0;
		}
		if (objetInfo.gameObject.tag == "k3")
		{
			dialogueObject.active = false;
			menu.active = false;
			conv = 0;
		}
		if (objetInfo.gameObject.tag == "b")
		{
			dialogueObject.active = false;
			menu.active = false;
			conv = 0;
		}
		if (objetInfo.gameObject.tag == "c")
		{
			dialogueObject.active = false;
			menu.active = false;
			conv = 0;
		}
	}

	public virtual void Main()
	{
	}
}
