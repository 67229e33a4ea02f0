/*
 * Runs a quiz of answer zones: while a collider stays in zone "a", "b" or "d", the matching answer
 * object gets its highlight material, rrr on the gameplay component of gamep is cleared, and
 * number keys pick an answer. A wrong key loads "gameo"; the right key hides the answer, raises
 * toad, hands it to KongAPI and sets rrr again after one second. OnTriggerExit restores the
 * default material and rrr.
 */
using UnityEngine;
using System.Collections;

public class QuestionPanel : MonoBehaviour {

	public GameObject DialogObject;
	public GameObject menu;
	public Material AnswerMaterialOne;
	public Material AnswerMaterialTwo;
	public Material AnswerMaterialThree;
	public GameObject AnswerObjectOne;
	public GameObject AnswerObjectTwo;
	public GameObject AnswerObjectThree;
	public Material DefaultMaterial;
	public GameObject gamep;
	public int toad;
	public GameObject blue1;
	public GameObject blue22;
	// Set by the first stay in zone c, so the end of the quiz scores once.
	bool endReached;

	/// <summary>
	/// Runs as a coroutine each physics step while inside, so several copies can run at once.
	/// </summary>
	IEnumerator  OnTriggerStay ( Collider objetInfo  ){
gameplay heroSwitcher= gamep.GetComponent<gameplay>();
if ( objetInfo.gameObject.tag=="a")
{

heroSwitcher.rrr=false;
AnswerObjectOne.renderer.sharedMaterial = AnswerMaterialOne;

if ( Input.GetKey (KeyCode.Alpha1)){

Application.LoadLevel ("gameo");
}

if ( Input.GetKey(KeyCode.Alpha2)){

Application.LoadLevel("gameo");
}




if ( Input.GetKey(KeyCode.Alpha3)){

Application.LoadLevel("gameo");
}

// Key 4 is the right answer here for 1 point; zones "b" and "d" take key 2 for 1 and 2 points.
// With toad at 0, clearing all three and reaching "c" gives 1 + 1 + 2 + 1 = 5.
if ( Input.GetKey(KeyCode.Alpha4)){

AnswerObjectOne.active=false;
toad+=1;
// Score is pushed through static fields; scoreSubmitPending has KongAPI send toad once.
KongAPI.toad=toad;
KongAPI.scoreSubmitPending=true; 
yield return new WaitForSeconds (1);
// Later physics steps start fresh copies that clear rrr again while the collider stays inside, so
// this reset lasts only until the next step.
heroSwitcher.rrr=true;

}

}
if ( objetInfo.gameObject.tag=="b")
{

heroSwitcher.rrr=false;
AnswerObjectTwo.renderer.sharedMaterial = AnswerMaterialTwo;

if ( Input.GetKey(KeyCode.Alpha1)){
Application.LoadLevel("gameo");
}

if ( Input.GetKey(KeyCode.Alpha4)){
Application.LoadLevel("gameo");
}

if ( Input.GetKey(KeyCode.Alpha3)){
Application.LoadLevel("gameo");
}



if ( Input.GetKey(KeyCode.Alpha2)){

AnswerObjectTwo.active=false;
blue1.active=false;
toad+=1;
KongAPI.toad=toad;
KongAPI.scoreSubmitPending=true;
yield return new WaitForSeconds (1);
heroSwitcher.rrr=true;

}
}

// No key needed: the score is added once and "lo_end" loads after one second.
if ( objetInfo.gameObject.tag=="c" && !endReached)
{
// The flag is set before the yield, so stays during the one-second wait already see it and skip
// scoring.
endReached=true;
toad+=1;
KongAPI.toad=toad;
KongAPI.scoreSubmitPending=true;
yield return new WaitForSeconds (1);
Application.LoadLevel("lo_end");
}

if ( objetInfo.gameObject.tag=="d")
{

heroSwitcher.rrr=false;
AnswerObjectThree.renderer.sharedMaterial = AnswerMaterialThree;

if ( Input.GetKey(KeyCode.Alpha1)){

Application.LoadLevel("gameo");
}
if ( Input.GetKey(KeyCode.Alpha4)){
Application.LoadLevel ("gameo");
}
if ( Input.GetKey(KeyCode.Alpha3)){
Application.LoadLevel("gameo");
}



if ( Input.GetKey(KeyCode.Alpha2)){

AnswerObjectThree.active=false;
blue22.active=false;
toad+=2;
KongAPI.toad=toad;
KongAPI.scoreSubmitPending=true;
yield return new WaitForSeconds (1);
heroSwitcher.rrr=true;

}
}


}

	/// <summary>
	/// Only "a", "b" and "d" are undone here; zone "c" needs nothing, since endReached stays set.
	/// </summary>
	void  OnTriggerExit ( Collider objetInfo  ){

gameplay heroSwitcher= gamep.GetComponent<gameplay>();

if ( objetInfo.gameObject.tag=="a")
{

AnswerObjectOne.renderer.sharedMaterial = DefaultMaterial;
heroSwitcher.rrr=true;

}
if ( objetInfo.gameObject.tag=="b")
{
AnswerObjectTwo.renderer.sharedMaterial = DefaultMaterial;
heroSwitcher.rrr=true;
}

if ( objetInfo.gameObject.tag=="d")
{
AnswerObjectThree.renderer.sharedMaterial = DefaultMaterial;
heroSwitcher.rrr=true;
}


	}
}
