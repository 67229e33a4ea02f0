/*
 * Reads the tag of whatever enters this object's trigger and records a progress step. Tags k1 to
 * k4, a to e and cil set KongAPI.toad to 1 through 10 in that order and raise
 * KongAPI.scoreSubmitPending. Tag mort2 only loads another level.
 */
using UnityEngine;

public class ProgressReporter : MonoBehaviour {

public void OnTriggerEnter(Collider objetInfo) {
// mort2 loads the level named herba and leaves both progress fields unchanged.
if (objetInfo.gameObject.tag == "mort2")
Application.LoadLevel("herba");

if (objetInfo.gameObject.tag == "k1") {
KongAPI.toad = 1;
KongAPI.scoreSubmitPending = true;
}

if (objetInfo.gameObject.tag == "k2") {
KongAPI.toad = 2;
KongAPI.scoreSubmitPending = true;
}

if (objetInfo.gameObject.tag == "k3") {
KongAPI.toad = 3;
KongAPI.scoreSubmitPending = true;
}

if (objetInfo.gameObject.tag == "k4") {
KongAPI.toad = 4;
KongAPI.scoreSubmitPending = true;
}

if (objetInfo.gameObject.tag == "a") {
KongAPI.toad = 5;
KongAPI.scoreSubmitPending = true;
}

if (objetInfo.gameObject.tag == "b") {
KongAPI.toad = 6;
KongAPI.scoreSubmitPending = true;
}

if (objetInfo.gameObject.tag == "c") {
KongAPI.toad = 7;
KongAPI.scoreSubmitPending = true;
}

if (objetInfo.gameObject.tag == "d") {
KongAPI.toad = 8;
KongAPI.scoreSubmitPending = true;
}

if (objetInfo.gameObject.tag == "e") {
KongAPI.toad = 9;
KongAPI.scoreSubmitPending = true;
}

// cil stores step 10 before LoadLevel. The values sit in static fields, so they are still there
// after the scene is replaced.
if (objetInfo.gameObject.tag == "cil") {
KongAPI.toad = 10;
KongAPI.scoreSubmitPending = true;
Application.LoadLevel("herb_end");
}
}
}
