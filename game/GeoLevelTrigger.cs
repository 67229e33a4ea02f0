/*
 * Plays StartSound on start, lets the 2 key spend one geo from the ItemStats on item1 to play a
 * sound and spawn a SpawnPoint copy at this object's pose, and sends trigger contacts by tag to
 * level loads or a hero teleport. Update reads item1, which only Main assigns.
 */
using UnityEngine;

public class GeoLevelTrigger : MonoBehaviour {

private GameObject item1;

public Transform SpawnPoint;

public AudioClip StartSound;
public AudioClip pier;

public GameObject hero;
public AudioClip morr;



void  Start(){
audio.PlayOneShot(StartSound);
}



void Update () {


ItemStats stats = item1.GetComponent<ItemStats>();

if ( Input.GetKeyDown(KeyCode.Alpha2)){

// The check keeps geo from going negative: at geo 1 one press spawns and leaves 0, and later
// presses do nothing.
if (stats.geo>0){
stats.geo=stats.geo-1;
audio.PlayOneShot(pier);
Instantiate(SpawnPoint,transform.position,transform.rotation);
}
}

}


void  OnTriggerEnter (Collider objetInfo ){

if ( objetInfo.gameObject.tag=="a")
{
Application.LoadLevel ("geoC");
return;
}
if ( objetInfo.gameObject.tag=="c")
{
Application.LoadLevel ("geod");
return;
}
if ( objetInfo.gameObject.tag=="d")
{
// This branch has no return, so the checks below still run, though none of them match "d".
Application.LoadLevel ("geo_fin");
}
if ( objetInfo.gameObject.tag=="mort4")
{
// Places the hero at the fixed point (14.36378, 4.5, 4.33) one axis at a time, re-reading the
// position before each axis.
Vector3 heroPosition = hero.transform.position;
heroPosition.x=14.36378f;
hero.transform.position = heroPosition;
heroPosition = hero.transform.position;
heroPosition.y=4.5f;
hero.transform.position = heroPosition;
heroPosition = hero.transform.position;
heroPosition.z=4.33f;
hero.transform.position = heroPosition;
}


// Tags "a" and "c" have already loaded their geo level above and returned.
if ( objetInfo.gameObject.tag=="a")
{
Application.LoadLevel ("fenceF");
}
if ( objetInfo.gameObject.tag=="b")
{
Application.LoadLevel ("fenceF2");
}
if ( objetInfo.gameObject.tag=="c")
{
Application.LoadLevel ("fenceF3");
}
if ( objetInfo.gameObject.tag=="k")
{
Application.LoadLevel ("fenceK");
}

}

void Main (){
// Unity calls Main once before Start, so item1 is set before Update reads it.
item1=GameObject.Find("item");
}
}
