/*
 * Handles the first island's trigger zones: several tags load other levels directly, and rock
 * zones retag objects so later contacts lead on. Holding E in zone "k1" reveals cor and cur,
 * destroys corde and retags port.
 */
using UnityEngine;

public class IslandOneController : MonoBehaviour {

	public AudioClip saut;
	public AudioClip roc;
	public int toad;
	public GameObject cur;
	public GameObject port;
	public GameObject cor;
	public GameObject corde;
	public GameObject door1;
	public int CounterA;
	public int CounterB;
	public int CounterC;
	public GameObject CollectableOne;
	public GameObject CollectableTwo;
	public GameObject SpareObject;

	// Use this for initialization
	void  Start (){
	}

	// Update is called once per frame
	void  Update (){
	
	if(Input.GetKeyDown("space"))
	{
			audio.PlayOneShot(saut);		
			}
	}

	void  OnTriggerEnter ( Collider objetInfo  ){
	if ( objetInfo.gameObject.tag=="nono")
{
Application.LoadLevel ("tourA2");
}
if ( objetInfo.gameObject.tag=="a")
{
Application.LoadLevel ("tourB");
}
// Forms a chain: "d" retags CollectableOne to "e", whose contact retags CollectableTwo to "f",
// whose contact loads "tourC".
if ( objetInfo.gameObject.tag=="d")
{
audio.PlayOneShot(roc);
CollectableOne.tag="e";
}
if ( objetInfo.gameObject.tag=="e")
{
audio.PlayOneShot(roc);
CollectableTwo.tag="f";
}
if ( objetInfo.gameObject.tag=="f")
{
Application.LoadLevel ("tourC");
}
if ( objetInfo.gameObject.tag=="mort2")
{
Application.LoadLevel ("iles_esca3");
}
if ( objetInfo.gameObject.tag=="mort3")
{
Application.LoadLevel ("esca5");
}
if ( objetInfo.gameObject.tag=="mort4")
{
Application.LoadLevel ("escaA");
}

}




	void  OnTriggerStay ( Collider objetInfo  ){

// E is read as held, so any physics step during the press, while inside the zone, sees it.
if ( objetInfo.gameObject.tag=="k1" && Input.GetKey("e"))
{
// Retagged "mort2", port loads "iles_esca3" through OnTriggerEnter when it enters this trigger.
port.tag="mort2";
cor.active=true;
Destroy(corde);
cur.active=true;
}




	}
	
	void  OnTriggerExit ( Collider objetInfo  ){
	
	}
}
