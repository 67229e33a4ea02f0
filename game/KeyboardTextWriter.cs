/*
 * Builds typed text on the GUIText held by TextHolder while a collider tagged a stays in the
 * trigger, and loads the dance scene once the text reads the prefix followed by solitude. Space
 * resets the text to the prefix, and the trigger callbacks show or hide the text and turn typing
 * on and off.
 */
using UnityEngine;

public class KeyboardTextWriter : MonoBehaviour {

	public GameObject TextHolder;
	public bool ecrire;

	void Update () {
		GUIText ecran = TextHolder.GetComponent<GUIText>();
		// This is checked before this frame's keys are read, so a finished word loads the scene
		// one frame after its last letter.
		if(ecran.text=="?? = solitude")
			Application.LoadLevel("dance");
		if(Input.GetKeyUp("space"))
			ecran.text="?? = ";

		if(ecrire){
		if(Input.GetKeyUp("s"))
			ecran.text=ecran.text+"s";
		if(Input.GetKeyUp("o"))
			ecran.text=ecran.text+"o";
		if(Input.GetKeyUp("l"))
			ecran.text=ecran.text+"l";
		if(Input.GetKeyUp("i"))
			ecran.text=ecran.text+"i";
		if(Input.GetKeyUp("t"))
			ecran.text=ecran.text+"t";
		if(Input.GetKeyUp("u"))
			ecran.text=ecran.text+"u";
		if(Input.GetKeyUp("d"))
			ecran.text=ecran.text+"d";
		if(Input.GetKeyUp("e"))
			ecran.text=ecran.text+"e";
		if(Input.GetKeyUp("p"))
			ecran.text=ecran.text+"p";
		if(Input.GetKeyUp("z"))
			ecran.text=ecran.text+"z";
		if(Input.GetKeyUp("x"))
			ecran.text=ecran.text+"x";
		if(Input.GetKeyUp("v"))
			ecran.text=ecran.text+"v";
		if(Input.GetKeyUp("k"))
			ecran.text=ecran.text+"k";
		if(Input.GetKeyUp("m"))
			ecran.text=ecran.text+"m";
		if(Input.GetKeyUp("b"))
			ecran.text=ecran.text+"b";
		}
	}

	void OnTriggerStay(Collider objetInfo){
		GUIText ecran = TextHolder.GetComponent<GUIText>();
		if(objetInfo.gameObject.tag=="a")
		{ecran.active=true;
			ecrire=true;}
	}

	void OnTriggerExit(Collider objetInfo){
		GUIText ecran = TextHolder.GetComponent<GUIText>();
		if(objetInfo.gameObject.tag=="a")
		{ecran.active=false;
			ecrire=false;
		ecran.text="?? = ";}
	}
}
