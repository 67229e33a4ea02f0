/*
 * Destroys every object that enters its trigger and counts the ones tagged etoile2, loading mush28
 * at exactly five; an etoile3 loads mush27.
 */
using UnityEngine;

public class @catch : MonoBehaviour {
						public int StarCount;

						void Update(){
						if(StarCount==5){
						Application.LoadLevel("mush28");
						}
						}



						void OnTriggerEnter(Collider objetInfo){
						if(objetInfo.gameObject.tag=="etoile2"){
						StarCount++;
										}
						Destroy(objetInfo.gameObject);
						if(objetInfo.gameObject.tag=="etoile3"){
						Application.LoadLevel("mush27");
						}
						}				
}
