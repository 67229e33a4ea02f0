/*
 * Drives a wheel and door puzzle: trigger contacts set the sort field, start timed coroutines and
 * switch the Rotator on roue through its ok field. Leaving "cil3" or "b" sets sort to 0, and each
 * delayed step rechecks sort, so leaving early cancels the steps still waiting.
 */
using UnityEngine;
using System.Collections;

public class IslandInteriorController : MonoBehaviour {

	public AudioClip saut;
	public AudioClip chainn;
	public int toad;
	public GameObject roue;
	public AudioClip roue2;
	public int sort;
	public GameObject chaineb;
	public GameObject chainea;
	public GameObject door1;
	public GameObject col;
	public GameObject rouee;
	public GameObject finn;
	// Use this for initialization
	void  Start (){
	}
	
	IEnumerator  ChainSequence (){
	if ( sort==1)
	{
	// With sort still 1, chaineb appears after 4 seconds and the door drops 8 seconds later, 12
	// seconds after entry.
	yield return new WaitForSeconds (4);
	chaineb.active=true;
	yield return new WaitForSeconds (8);
	DropDoor();
	}
	
	}
	
	void DropDoor (){
	if ( sort==1)
	{
	chainea.active=true;
	col.active=true;
	// Turning off isKinematic and turning on gravity hands door1 to the physics engine, so it
	// falls.
	door1.rigidbody.isKinematic=false;
	door1.rigidbody.useGravity=true;
	}
	
	}
	
	IEnumerator  SwingSequence (){
	if ( sort==3)
	{
	// Waits 2 seconds, then reverses the wheel and destroys door1 if sort is still 3.
	yield return new WaitForSeconds (2);
	ReverseWheel();
	}
	
	
	}
	
	void ReverseWheel (){
	Rotator wheel = roue.GetComponent<Rotator>();
	if ( sort==3)
	{
	wheel.rotationSpeed=-1;
	Destroy(door1);
	}
	
	}

	// Update is called once per frame
	void  Update (){
	
	if(Input.GetKeyDown("space"))
	{
			audio.PlayOneShot(saut);		
			}
	}


	
	void  OnTriggerEnter ( Collider objetInfo  ){
	if ( objetInfo.gameObject.tag=="cil3")
{
audio.PlayOneShot(roue2);
sort=1;
StartCoroutine(ChainSequence());
}
if ( objetInfo.gameObject.tag=="b")
{
sort=3;
StartCoroutine(SwingSequence());
}
if ( objetInfo.gameObject.tag=="e")
{
// Shows finn and copies the score 5 into KongAPI's static fields with a submit flag.
finn.active=true;
toad=5;
KongAPI.toad=toad;
KongAPI.scoreSubmitPending=true;
}


if ( objetInfo.gameObject.tag=="mort2")
{
Application.LoadLevel ("ile_in");
}
if ( objetInfo.gameObject.tag=="c")
{
// Retagging rouee to "b" makes its later contacts run the "b" branches in these callbacks.
rouee.tag="b";
}
}


	
	void  OnTriggerStay ( Collider objetInfo  ){
	Rotator wheel = roue.GetComponent<Rotator>();
	if ( objetInfo.gameObject.tag=="cil3")
{
wheel.ok=1;
}

	if ( objetInfo.gameObject.tag=="b")
{
wheel.ok=1;
}




if ( objetInfo.gameObject.tag=="cil2" && Input.GetKeyUp("space"))
{
audio.PlayOneShot(chainn);
}
	}
	
	void  OnTriggerExit ( Collider objetInfo  ){
	Rotator wheel = roue.GetComponent<Rotator>();
	if ( objetInfo.gameObject.tag=="cil3")
{
wheel.ok=0;
sort=0;
}
if ( objetInfo.gameObject.tag=="b")
{
wheel.ok=0;
sort=0;
}

	}
}
