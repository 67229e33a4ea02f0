/*
 * Reads a digit answer typed onto the GUIText held by TextHolder: the prefix followed by 6 loads
 * end2, and the prefix followed by any other single digit loads school3. Space resets the text to
 * the prefix, and keys append only while ecrire is true, which nothing in this class sets.
 */
using UnityEngine;

public class lieu5 : MonoBehaviour {

	public GameObject TextHolder;
	public bool ecrire;

	void Update () {
		GUIText ecran = TextHolder.GetComponent<GUIText>();
		// Only exact matches count, so a second character such as 66 or 6k matches nothing, and
		// the text keeps growing until space resets it.
		if(ecran.text=="mens = ?? 6")
			Application.LoadLevel("end2");
		if(ecran.text=="mens = ?? 0")
			Application.LoadLevel("school3");
		if(ecran.text=="mens = ?? 1")
			Application.LoadLevel("school3");
		if(ecran.text=="mens = ?? 2")
			Application.LoadLevel("school3");
		if(ecran.text=="mens = ?? 3")
			Application.LoadLevel("school3");
		if(ecran.text=="mens = ?? 4")
			Application.LoadLevel("school3");
		if(ecran.text=="mens = ?? 5")
			Application.LoadLevel("school3");
		if(ecran.text=="mens = ?? 7")
			Application.LoadLevel("school3");
		if(ecran.text=="mens = ?? 8")
			Application.LoadLevel("school3");
		if(ecran.text=="mens = ?? 9")
			Application.LoadLevel("school3");
		if(Input.GetKeyUp("space"))
			ecran.text="mens = ?? ";

		// The letters f, k, l, m and b can be typed, but no answer above contains them.
		if(ecrire){
			if(Input.GetKeyUp("0"))
				ecran.text=ecran.text+"0";
			if(Input.GetKeyUp("1"))
				ecran.text=ecran.text+"1";
			if(Input.GetKeyUp("2"))
				ecran.text=ecran.text+"2";
			if(Input.GetKeyUp("3"))
				ecran.text=ecran.text+"3";
			if(Input.GetKeyUp("4"))
				ecran.text=ecran.text+"4";
			if(Input.GetKeyUp("5"))
				ecran.text=ecran.text+"5";
			if(Input.GetKeyUp("6"))
				ecran.text=ecran.text+"6";
			if(Input.GetKeyUp("7"))
				ecran.text=ecran.text+"7";
			if(Input.GetKeyUp("8"))
				ecran.text=ecran.text+"8";
			if(Input.GetKeyUp("9"))
				ecran.text=ecran.text+"9";
			if(Input.GetKeyUp("f"))
				ecran.text=ecran.text+"f";
			if(Input.GetKeyUp("k"))
				ecran.text=ecran.text+"k";
			if(Input.GetKeyUp("l"))
				ecran.text=ecran.text+"l";
			if(Input.GetKeyUp("m"))
				ecran.text=ecran.text+"m";
			if(Input.GetKeyUp("b"))
				ecran.text=ecran.text+"b";
		}
	}
}
