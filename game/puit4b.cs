/*
 * Plays a fixed monologue that takes over the screen as soon as the component updates. The
 * dialogue and menu objects are switched on every frame, each space release advances conv, and
 * step 9 loads campagne65.
 */
using System;
using UnityEngine;

[Serializable]
public class puit4b : MonoBehaviour
{
	public GameObject dialogueObject;

	public GameObject menu;

	public int conv;

	public virtual void Update()
	{
		dialogueObject.active = true;
		menu.active = true;
		// This check runs before the key test. In the frame space is released, the conv 1 text
		// overwrites it, so one release from 0 shows the model line at once.
		if (conv == 0)
		{
			((GUIText)dialogueObject.GetComponent(typeof(GUIText))).text = "You want meet the monster?!";
		}
		if (Input.GetKeyUp("space"))
		{
			conv++;
		}
		if (conv == 1)
		{
			((GUIText)dialogueObject.GetComponent(typeof(GUIText))).text = "Ok! I have a intersting model!";
		}
		if (conv == 2)
		{
			((GUIText)dialogueObject.GetComponent(typeof(GUIText))).text = "Take a sword!";
		}
		if (conv == 3)
		{
			((GUIText)dialogueObject.GetComponent(typeof(GUIText))).text = "And take a rope!";
		}
		if (conv == 4)
		{
			((GUIText)dialogueObject.GetComponent(typeof(GUIText))).text = "Take a cup.";
		}
		if (conv == 5)
		{
			((GUIText)dialogueObject.GetComponent(typeof(GUIText))).text = "For potion, go a the fountain number 5.";
		}
		if (conv == 6)
		{
			((GUIText)dialogueObject.GetComponent(typeof(GUIText))).text = "Courage!!";
		}
		if (conv == 7)
		{
			((GUIText)dialogueObject.GetComponent(typeof(GUIText))).text = "You can save the village! ";
		}
		if (conv == 8)
		{
			((GUIText)dialogueObject.GetComponent(typeof(GUIText))).text = "Thank of your courage!";
		}
		// Eight releases walk through the lines for steps 1 to 8, and the ninth release loads the
		// next scene.
		if ((conv == 9))
		{
			Application.LoadLevel("campagne65");
		}
	}

	public virtual void Main()
	{
	}
}
