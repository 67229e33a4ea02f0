/*
 * Keeps a score in toad and copies it to KongAPI.toad, setting scoreSubmitPending at start and on
 * each k1 (+1) or k2 (+5, plus the hurle clip) contact. An a contact loads abyzB, and Update
 * slowly dims the light.
 */
using UnityEngine;

public class ScoreController : MonoBehaviour {
public  int toad;
public GameObject ScoreText;
public GameObject SceneLight;
public GameObject MainCamera;
public AudioClip hurle;
 void Start() {
	 KongAPI.toad=toad;
	 KongAPI.scoreSubmitPending=true;
	
}
void Update () {
	#pragma warning disable 618
	GUIText scoreLabel= (GUIText)ScoreText.GetComponent(typeof(GUIText));
	
	SceneLight.light.intensity-=0.0006f;
	// Far plane drops one unit per frame until 500, so from 1000 it takes 500 frames.
	if (MainCamera.camera.far>500) {
	MainCamera.camera.far -=1;
}
}
	 void OnTriggerEnter(Collider objetInfo) {
		 #pragma warning disable 618
		 GUIText scoreLabel= (GUIText)ScoreText.GetComponent(typeof(GUIText));
		 if(objetInfo.gameObject.tag == "a") {
			  Application.LoadLevel("abyzB");}
		if (objetInfo.gameObject.tag == "k1")  {
			toad++;
			KongAPI.toad=toad;
			KongAPI.scoreSubmitPending=true;
			scoreLabel.text="  Score : "+(this.toad);}
			if (objetInfo.gameObject.tag == "k2")  {
			toad+=5;
			KongAPI.toad=toad;
			KongAPI.scoreSubmitPending=true;
			scoreLabel.text="  Score : "+(this.toad);
			audio.PlayOneShot(hurle);}}
}
