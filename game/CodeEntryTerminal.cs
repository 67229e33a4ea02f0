/*
 * Runs a typed-answer terminal: while a collider tagged "a" stays in this trigger, key releases
 * append characters to the GUIText on rep, and an exact match of the whole text loads "lieu4". The
 * trigger callbacks set the ecrire flag that gates typing in Update, and exit hides the text and
 * restores the prompt.
 */
using UnityEngine;

public class CodeEntryTerminal : MonoBehaviour {

	public bool ecrire;
	public GameObject cam;
	public GameObject rep;

	void  Update (){
	GUIText answerText =rep.GetComponent<GUIText>();
	
	// Each release of any of the eight arrow or WASD keys adds one degree to the camera's field of
	// view, with no upper bound here.
	if ( Input.GetKeyUp("up"))
{
cam.camera.fieldOfView+=1;
}

	
	if ( Input.GetKeyUp("w"))
{
cam.camera.fieldOfView+=1;
}
	
	if ( Input.GetKeyUp("a"))
{
cam.camera.fieldOfView+=1;
}
	
	if ( Input.GetKeyUp("left"))
{
cam.camera.fieldOfView+=1;
}
	
	if ( Input.GetKeyUp("right"))
{
cam.camera.fieldOfView+=1;
}
	
	if ( Input.GetKeyUp("d"))
{
cam.camera.fieldOfView+=1;
}
	
		if ( Input.GetKeyUp("down"))
{
cam.camera.fieldOfView+=1;
}
	
	if ( Input.GetKeyUp("s"))
{
cam.camera.fieldOfView+=1;
}
	
	// This check runs before the typing block, so when keys 1, 3, ., 5 turn the prompt into this
	// text, the level loads on the next frame. Any extra character blocks the match until space
	// resets it.
	if ( answerText.text=="54/ = ? 13.5" )
{
Application.LoadLevel("lieu4");
}
	
	if ( Input.GetKeyUp("space"))
{
answerText.text="54/ = ? ";
}

	
	if ( ecrire){
		if ( Input.GetKeyUp("0")){
answerText.text+="0";
}

	if ( Input.GetKeyUp("1")){
answerText.text+="1";
}
	
	if ( Input.GetKeyUp("2")){
answerText.text+="2";
}
	
	if ( Input.GetKeyUp("3")){
answerText.text+="3";
}
	
	if ( Input.GetKeyUp("4")){
answerText.text+="4";
}
	
	if ( Input.GetKeyUp("5")){
answerText.text+="5";
}
	
	if ( Input.GetKeyUp("6")){
answerText.text+="6";
}
	
	if ( Input.GetKeyUp("7")){
answerText.text+="7";
}
	
	if ( Input.GetKeyUp("8")){
answerText.text+="8";
}
	
	if ( Input.GetKeyUp("9")){
answerText.text+="9";
}
	
    if ( Input.GetKeyUp(".")){
answerText.text+=".";
}

if ( Input.GetKeyUp("k")){
answerText.text+="k";
}

if ( Input.GetKeyUp("l")){
answerText.text+="l";
}
if ( Input.GetKeyUp("m")){
answerText.text+="m";
}
if ( Input.GetKeyUp("b")){
answerText.text+="b";
}


}
 

}

	
	void  OnTriggerStay ( Collider objetInfo  ){
GUIText answerText =rep.GetComponent<GUIText>();
if ( objetInfo.gameObject.tag=="a")
{
answerText.active=true;
ecrire=true;
}
	}
	
	void  OnTriggerExit ( Collider objetInfo  ){
GUIText answerText =rep.GetComponent<GUIText>();
if ( objetInfo.gameObject.tag=="a")
{
answerText.active=false;
ecrire=false;
answerText.text="54/ = ? ";
}
	}
	
	
	void  OnTriggerEnter ( Collider objetInfo  ){
if ( objetInfo.gameObject.tag=="b")
{
Application.LoadLevel ("lieu3");
}

	}
}
