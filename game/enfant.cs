/*
 * Counts pickups in toad and in a ScoreDisplay reached through item1. A nono trigger adds 1, plays
 * content and destroys the pickup. A k8 trigger adds 55 and loads guerre_end. Each gain is copied
 * into KongAPI.toad and raises scoreSubmitPending.
 */
using UnityEngine;

public class enfant : MonoBehaviour {
public int toad;
public AudioClip content;
private GameObject item1;

public void Start () {
ScoreDisplay scoreDisplay = item1.GetComponent<ScoreDisplay>();
scoreDisplay.score = 0;
}

public void Update () {

if (Input.GetKey("k"))
Application.LoadLevel("guerre2b");
}

public void OnTriggerEnter(Collider objetInfo) {
ScoreDisplay scoreDisplay = item1.GetComponent<ScoreDisplay>();
if (objetInfo.gameObject.tag == "mort2")
Application.LoadLevel("guerre2b");
if (objetInfo.gameObject.tag == "k8") {
scoreDisplay.score += 55;
toad += 55;
KongAPI.toad = toad;
KongAPI.scoreSubmitPending = true;
Application.LoadLevel("guerre_end");
}
if (objetInfo.gameObject.tag == "nono") {
scoreDisplay.score += 1;
toad += 1;
KongAPI.toad = toad;
KongAPI.scoreSubmitPending = true;
audio.PlayOneShot(content);
Destroy(objetInfo.gameObject);

}
}
/// <summary>
/// Start and OnTriggerEnter both dereference item1, so this lookup has to have run before either of
/// them.
/// </summary>
public void Main () {
  item1 = GameObject.Find("item");
}
}
