/*
 * Removes its own GameObject once an a-tagged object enters its trigger.
 */
using UnityEngine;

public class dest : MonoBehaviour {


	 void OnTriggerEnter(Collider objetInfo) {
		 if(objetInfo.gameObject.tag == "a") {
			 Destroy(this.gameObject);
		}
}
}
