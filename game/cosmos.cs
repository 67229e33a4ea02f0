/*
 * Enables InitialCamera and starts a coroutine that switches cameras after 64 seconds. Trigger
 * tags a and c load vaissonB, and b loads vaissoC.
 */
using UnityEngine;
using System.Collections;

public class cosmos : MonoBehaviour {

	public GameObject InitialCamera;
    public GameObject SecondCamera;
	public GameObject ThirdCamera;
		void Start() {
			InitialCamera.SetActive(true);
		StartCoroutine(SwitchCamerasAfterDelay());
	
}
	
	void Update () {
	
	
	

}
		 void OnTriggerEnter(Collider objetInfo) {
		 if(objetInfo.gameObject.tag == "a") {
			  Application.LoadLevel("vaissonB");}
			   if(objetInfo.gameObject.tag == "b") {
			  Application.LoadLevel("vaissoC");}
		 if(objetInfo.gameObject.tag == "c") {
			  Application.LoadLevel("vaissonB");}}
				/// <summary>
				/// WaitForSeconds follows scaled game time. InitialCamera is switched off and back
				/// on in one step, so it ends active beside SecondCamera while ThirdCamera stays
				/// off.
				/// </summary>
				IEnumerator SwitchCamerasAfterDelay() {		
		yield return new WaitForSeconds(64);
		InitialCamera.SetActive(false);
		ThirdCamera.SetActive(false);
		        SecondCamera.SetActive(true);
		
		InitialCamera.SetActive(true);
		}
        }
