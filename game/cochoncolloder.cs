/*
 * When a cochon-tagged object enters, hides NormalPig and shows moisale instead.
 */
using UnityEngine;

public class cochoncolloder : MonoBehaviour {

	
	public GameObject NormalPig;
	public GameObject moisale;
	 void OnTriggerEnter(Collider objetInfo) {
		if (objetInfo.gameObject.tag == "cochon") {
			
			NormalPig.SetActive(false);
			moisale.SetActive(true);}
}
}
