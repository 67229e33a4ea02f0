/*
 * Subtracts one from toad, pushes it to KongAPI with scoreSubmitPending set, then loads dinoA when
 * a mort2 object enters or a k1 object leaves.
 */
using UnityEngine;

public class conta : MonoBehaviour {
	public int toad;
	// Use this for initialization
	
	void Start () {
	
	
}
	
	// Update is called once per frame
	void Update () {
	
	 
	
}
	 void OnTriggerEnter(Collider objetInfo) {
		 if(objetInfo.gameObject.tag == "mort2") {
			 toad--;
			 KongAPI.toad=toad;
			 KongAPI.scoreSubmitPending=true;
			 Application.LoadLevel("dinoA");}
	}
	 void OnTriggerExit(Collider objetInfo) {
		 if(objetInfo.gameObject.tag == "k1") {
				 toad--;
			 KongAPI.toad=toad;
			 KongAPI.scoreSubmitPending=true;
			 Application.LoadLevel("dinoA");}
}
}
