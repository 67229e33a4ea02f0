/*
 * Runs a conversation while an object tagged "k1" stays in this trigger: DialogText and menu are
 * shown, and each release of space advances conv, which picks the line of text displayed. Leaving
 * the trigger hides both but keeps conv, so returning resumes the same line. At conv 2 or 7
 * TriggerObject is retagged "cil2", and a "cil2" object entering this trigger loads "campagne55".
 */
using System;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public partial class puit2 : MonoBehaviour
{
	public GameObject DialogText;
	public GameObject menu;
	public int conv;
	public GameObject TriggerObject;

	public void OnTriggerExit(Collider objetInfo)
	{
		if (objetInfo.gameObject.tag == new string[]
		{
			"k1"
		}[0 + 0])
		{
			DialogText.active = false;
			menu.active = false;
		}
	}

	public void OnTriggerEnter(Collider objetInfo)
	{
		if (objetInfo.gameObject.tag == new string[]
		{
			"cil2"
		}[0 + 0]) Application.LoadLevel(new string[]
		{
			"campagne55"
		}[0 + 0]);
	}

	public void OnTriggerStay(Collider objetInfo)
	{
		if (objetInfo.gameObject.tag == new string[]
		{
			"k1"
		}[0 + 0])
		{
			DialogText.active = true;
			menu.active = true;
			if (conv == 0) ((GUIText)DialogText.GetComponent(typeof(GUIText))).text = new string[]
			{
				"HI!  Press SPACE"
			}[0];
			// GetKeyUp is true only on the release frame, so one press moves one step even though
			// this runs every physics step; the new line shows in the same call.
			if (Input.GetKeyUp(new string[]
			{
				"space"
			}[0 + 0])) conv += 1;
			if (conv == 1) ((GUIText)DialogText.GetComponent(typeof(GUIText))).text = new string[]
			{
				"You know the code! Mira love your body!"
			}[0];
			if (conv == 2)
			{
				((GUIText)DialogText.GetComponent(typeof(GUIText))).text = new string[]
				{
					"Chuttt... Nobody know that I am here!"
				}[0];
				TriggerObject.tag = new string[]
				{
					"cil2"
				}[0];
			}

			if (conv == 3) ((GUIText)DialogText.GetComponent(typeof(GUIText))).text = new string[]
			{
				"There is a monster in the bottom of the well."
			}[0];
			if (conv == 4) ((GUIText)DialogText.GetComponent(typeof(GUIText))).text = new string[]
			{
				"He killed 12 men and the king."
			}[0];
			if (conv == 5) ((GUIText)DialogText.GetComponent(typeof(GUIText))).text = new string[]
			{
				"Nobody knows what to do! We try to poison him. He grew up!"
			}[0];
			if (conv == 6) ((GUIText)DialogText.GetComponent(typeof(GUIText))).text = new string[]
			{
				"But I know what to do. "
			}[0];
			if (conv == 7)
			{
				((GUIText)DialogText.GetComponent(typeof(GUIText))).text = new string[]
				{
					"You need a rope, a sword and a potion against the poison! "
				}[0];
				TriggerObject.tag = new string[]
				{
					"cil2"
				}[0];
			}

			// After the last line conv wraps to 0 and both are hidden, but if the object is still
			// inside, the next call shows them again.
			if (conv == 8)
			{
				conv = 0;
				DialogText.active = false;
				menu.active = false;
			}
		}
	}
}
