/*
 * Switches control among three heroes. Each SelectHero method turns on the chosen hero's
 * FPSInputController, CharacterController and camera object, and turns off the other two heroes'
 * pairs and cameras, so only one hero takes input at a time. Update pins hero2 to y 2.05 and hero3
 * to y 0.97 every frame. It pins hero1 to y 2.05 only while inputEnabled is true. While rrr is
 * true, keys 1 to 3 pick a hero.
 */
using UnityEngine;
using System.Collections;

public class gameplay : MonoBehaviour {

/// <summary>
/// When false, the number keys no longer switch heroes. Whichever hero was last selected stays
/// active.
/// </summary>
public bool rrr = true;
public bool inputEnabled = true;
public GameObject hero1;
public GameObject hero2;
public GameObject hero3;
public GameObject cam1;
public GameObject cam2;
public GameObject cam3;

public void SelectHero1 () {
   FPSInputController input1 = hero1.GetComponent<FPSInputController>();
   FPSInputController input2 = hero2.GetComponent<FPSInputController>();
   FPSInputController input3 = hero3.GetComponent<FPSInputController>();
   CharacterController controller1 = hero1.GetComponent<CharacterController>();
   CharacterController controller2 = hero2.GetComponent<CharacterController>();
   CharacterController controller3 = hero3.GetComponent<CharacterController>();
input1.enabled = true;
controller1.enabled = true;
controller2.enabled = false;
controller3.enabled = false;
input2.enabled = false;
input3.enabled = false;
cam1.active = true;
cam2.active = false;
cam3.active = false;
}

public void SelectHero2 () {
   FPSInputController input1 = hero1.GetComponent<FPSInputController>();
   FPSInputController input2 = hero2.GetComponent<FPSInputController>();
   FPSInputController input3 = hero3.GetComponent<FPSInputController>();
   CharacterController controller1 = hero1.GetComponent<CharacterController>();
   CharacterController controller2 = hero2.GetComponent<CharacterController>();
   CharacterController controller3 = hero3.GetComponent<CharacterController>();
input2.enabled = true;
controller2.enabled = true;
controller1.enabled = false;
controller3.enabled = false;
input1.enabled = false;
input3.enabled = false;
cam2.active = true;
cam1.active = false;
cam3.active = false;
}

public void SelectHero3 () {
   FPSInputController input1 = hero1.GetComponent<FPSInputController>();
   FPSInputController input2 = hero2.GetComponent<FPSInputController>();
   FPSInputController input3 = hero3.GetComponent<FPSInputController>();
   CharacterController controller1 = hero1.GetComponent<CharacterController>();
   CharacterController controller2 = hero2.GetComponent<CharacterController>();
   CharacterController controller3 = hero3.GetComponent<CharacterController>();
input3.enabled = true;
controller3.enabled = true;
controller1.enabled = false;
controller2.enabled = false;
input1.enabled = false;
input2.enabled = false;
cam3.active = true;
cam2.active = false;
cam1.active = false;
}

/// <summary>
/// Started on each release of space. Each coroutine restores inputEnabled two seconds after its own
/// start. If space is released twice within two seconds, the first coroutine turns input back on
/// before the second one's delay ends.
/// </summary>
public IEnumerator WaitAndUnlockInput () {
yield return new WaitForSeconds (2);
inputEnabled = true;

}

public void Update () {
Vector3 position2 = hero2.transform.position;
position2.y = 2.05f;
hero2.transform.position = position2;
Vector3 position3 = hero3.transform.position;
position3.y = 0.97f;
hero3.transform.position = position3;
// While this is false, hero1's height is not reset, so hero1 can leave y 2.05 until the coroutine
// restores the flag.
if (inputEnabled) {
Vector3 position1 = hero1.transform.position;
position1.y = 2.05f;
hero1.transform.position = position1;
}

// GetKeyUp fires once per release, so each release starts one new coroutine.
if (Input.GetKeyUp("space")) {
inputEnabled = false;
StartCoroutine (WaitAndUnlockInput ());
}

if (rrr) {
// GetKey is true on every frame the key is held. Holding 1 therefore re-runs SelectHero1 each
// frame, which is harmless because the same state is set again.
if (Input.GetKey(KeyCode.Alpha1)) SelectHero1();
if (Input.GetKey(KeyCode.Alpha2)) SelectHero2();
if (Input.GetKey(KeyCode.Alpha3)) SelectHero3();
 
}

}
	

	
}
