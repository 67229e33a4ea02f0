/*
 * Destroys its own GameObject five seconds after Start, through a coroutine that waits first.
 */
using UnityEngine;
using System.Collections;

public class TimedSelfDestruct : MonoBehaviour {

						IEnumerator DestroyAfterDelay () {
										yield return new WaitForSeconds (5);
										Destroy(this.gameObject);
						}
						void Start(){StartCoroutine(DestroyAfterDelay ());}

}
