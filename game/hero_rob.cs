/*
 * Runs a four-digit keypad lock. A trigger tagged etoile enters digit 0, etoile10 enters digit 1,
 * and etoile2 to etoile9 enter the matching digit. Each entry lights that key's sprite_compo row
 * and writes the digit into code1 to code4 in entry order, with calok counting entries. Tag cil
 * clears the keys, sets all four digits to 9 and zeroes the count. Update calls portal once the
 * digits read 7, 6, 6, 5. The i trigger shows and hides door on its own, apart from the code.
 */
using UnityEngine;

public class hero_rob : MonoBehaviour {
public GameObject door;
public AudioClip porte;
/// <summary>
/// Holds 1 until portal runs, then 2. Update only compares the code while this is 1, so portal runs
/// once.
/// </summary>
public int chiff = 1;
public int code1;
public int code2;
public int code3;
public int code4;
public GameObject keyButton1;
public GameObject keyButton2;
public GameObject keyButton3;
public GameObject keyButton4;
public GameObject keyButton5;
public GameObject keyButton6;
public GameObject keyButton7;
public GameObject keyButton8;
public GameObject keyButton9;
public GameObject keyButton0;
public GameObject calll;
/// <summary>
/// Counts digits entered since the last cil reset. Entries after the fourth still raise it but
/// match none of the tests, so they change no code field.
/// </summary>
public int calok;

/// <summary>
/// Hides door and calll and plays porte. Setting chiff to 2 stops Update from calling this again on
/// every following frame.
/// </summary>
public void portal () {
door.active = false;
audio.PlayOneShot(porte);
chiff = 2;
calll.active = false;
}

public void Update () {
// Checked every frame. For example, entering 7, 6, 6, 5 after a reset fills code1 to code4 in that
// order, and portal runs on the next frame.
if (chiff == 1) {
 if ((code1 == 7)  && (code2 == 6) && (code3 == 6) && (code4 == 5)) portal();
 }
}


public void OnTriggerEnter(Collider objetInfo) {
 if (objetInfo.gameObject.tag == "i")  {
door.active = false;
audio.PlayOneShot(porte);
 }

if (objetInfo.gameObject.tag == "cil")  {
// Each key's row goes back to 0 here, while a pressed key's row is set to 1, so every key is drawn
// unpressed again.
keyButton0.GetComponent<sprite_compo>().rowNumber = 0;
keyButton1.GetComponent<sprite_compo>().rowNumber = 0;
keyButton2.GetComponent<sprite_compo>().rowNumber = 0;
keyButton3.GetComponent<sprite_compo>().rowNumber = 0;
keyButton4.GetComponent<sprite_compo>().rowNumber = 0;
keyButton5.GetComponent<sprite_compo>().rowNumber = 0;
keyButton6.GetComponent<sprite_compo>().rowNumber = 0;
keyButton7.GetComponent<sprite_compo>().rowNumber = 0;
keyButton8.GetComponent<sprite_compo>().rowNumber = 0;
keyButton9.GetComponent<sprite_compo>().rowNumber = 0;
// The digits reset to 9, not 0, so a cleared code fails the 7, 6, 6, 5 test until new digits
// replace all four.
code1 = 9;
code2 = 9;
code3 = 9;
code4 = 9;
calok = 0;
 }

if (objetInfo.gameObject.tag == "etoile")  {
keyButton0.GetComponent<sprite_compo>().rowNumber = 1;
// The count is raised before the tests. From a reset count of 0, the first entry lands in code1
// and the fourth in code4.
calok =calok + 1;
if (calok == 1)  code1 = 0;
if (calok == 2)  code2 = 0;
if (calok == 3)  code3 = 0;
if (calok == 4)  code4 = 0;
 }

if (objetInfo.gameObject.tag == "etoile10")  {
keyButton1.GetComponent<sprite_compo>().rowNumber = 1;
calok =calok + 1;
if (calok == 1)  code1 = 1;
if (calok == 2)  code2 = 1;
if (calok == 3)  code3 = 1;
if (calok == 4)  code4 = 1;
 }

if (objetInfo.gameObject.tag == "etoile2")  {
keyButton2.GetComponent<sprite_compo>().rowNumber = 1;
calok =calok + 1;
if (calok == 1)  code1 = 2;
if (calok == 2)  code2 = 2;
if (calok == 3)  code3 = 2;
if (calok == 4)  code4 = 2;
 }

if (objetInfo.gameObject.tag == "etoile3")  {
keyButton3.GetComponent<sprite_compo>().rowNumber = 1;
calok =calok + 1;
if (calok == 1)  code1 = 3;
if (calok == 2)  code2 = 3;
if (calok == 3)  code3 = 3;
if (calok == 4)  code4 = 3;
 }

if (objetInfo.gameObject.tag == "etoile4")  {
keyButton4.GetComponent<sprite_compo>().rowNumber = 1;
calok =calok + 1;
if (calok == 1)  code1 = 4;
if (calok == 2)  code2 = 4;
if (calok == 3)  code3 = 4;
if (calok == 4)  code4 = 4;
 }

if (objetInfo.gameObject.tag == "etoile5")  {
keyButton5.GetComponent<sprite_compo>().rowNumber = 1;
calok =calok + 1;
if (calok == 1)  code1 = 5;
if (calok == 2)  code2 = 5;
if (calok == 3)  code3 = 5;
if (calok == 4)  code4 = 5;
 }

if (objetInfo.gameObject.tag == "etoile6")  {
keyButton6.GetComponent<sprite_compo>().rowNumber = 1;
calok =calok + 1;
if (calok == 1)  code1 = 6;
if (calok == 2)  code2 = 6;
if (calok == 3)  code3 = 6;
if (calok == 4)  code4 = 6;
 }

if (objetInfo.gameObject.tag == "etoile7")  {
keyButton7.GetComponent<sprite_compo>().rowNumber = 1;
calok =calok + 1;
if (calok == 1)  code1 = 7;
if (calok == 2)  code2 = 7;
if (calok == 3)  code3 = 7;
if (calok == 4)  code4 = 7;
 }

if (objetInfo.gameObject.tag == "etoile8")  {
keyButton8.GetComponent<sprite_compo>().rowNumber = 1;
calok =calok + 1;
if (calok == 1)  code1 = 8;
if (calok == 2)  code2 = 8;
if (calok == 3)  code3 = 8;
if (calok == 4)  code4 = 8;
 }

if (objetInfo.gameObject.tag == "etoile9")  {
keyButton9.GetComponent<sprite_compo>().rowNumber = 1;
calok =calok + 1;
if (calok == 1)  code1 = 9;
if (calok == 2)  code2 = 9;
if (calok == 3)  code3 = 9;
if (calok == 4)  code4 = 9;
 }

}

public void OnTriggerExit(Collider objetInfo) {
 // Leaving the i trigger reverses the enter branch: door is shown again and porte plays again.
 if (objetInfo.gameObject.tag == "i")  {
door.active = true;
audio.PlayOneShot(porte);
 }
}
}
