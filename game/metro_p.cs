/*
 * Hides Platform when an object tagged a enters the trigger and shows it when one tagged b enters.
 */
using UnityEngine;

public class metro_p : MonoBehaviour {

						public GameObject Platform;


						void Start(){}
						void Update(){}


						void OnTriggerEnter(Collider objetInfo) {
										
										if(objetInfo.gameObject.tag=="a"){
														Platform.active=false;
										}
										if(objetInfo.gameObject.tag=="b"){
														Platform.active=true;
										}
	}

}
