/*
 * Started from Start as a coroutine, lance spawns copies of Asteroid at this object's position and
 * rotation on a fixed schedule. cont stays 1 until the eleventh spawn and is 2 from then on.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class vaisso_lance : MonoBehaviour {
	public GameObject Asteroid ;
	public int cont;
	public vaisso_lance() {
		cont = 1;
	}
	public virtual  void  Start (){
		StartCoroutine( lance( ) );
	}

	public virtual  void  Update (){
	}
	public virtual  IEnumerator lance (){/// Waits 24 seconds, then spawns asteroids at timed intervals
		// Spawn times from start are 24, 28, 34, 38, 41, 50, 54, 60, 64, 67 and 76 seconds, then
		// 80, 86, 90, 93 and 102, sixteen in all, after which the coroutine ends.
		yield return new WaitForSeconds ( 24.0f );
		// WaitForSeconds counts scaled time, so a Time.timeScale of 0 pauses this schedule.
		Instantiate( Asteroid, transform.position, transform.rotation);
		yield return new WaitForSeconds ( 4.0f );
		Instantiate( Asteroid, transform.position, transform.rotation);
		yield return new WaitForSeconds ( 6.0f );
		Instantiate( Asteroid, transform.position, transform.rotation);
		yield return new WaitForSeconds ( 4.0f );
		Instantiate( Asteroid, transform.position, transform.rotation);
		yield return new WaitForSeconds ( 3.0f );
		Instantiate( Asteroid, transform.position, transform.rotation);
		yield return new WaitForSeconds ( 9.0f );
		Instantiate( Asteroid, transform.position, transform.rotation);
		yield return new WaitForSeconds ( 4.0f );
		Instantiate( Asteroid, transform.position, transform.rotation);
		yield return new WaitForSeconds ( 6.0f );
		Instantiate( Asteroid, transform.position, transform.rotation);
		yield return new WaitForSeconds ( 4.0f );
		Instantiate( Asteroid, transform.position, transform.rotation);
		yield return new WaitForSeconds ( 3.0f );
		Instantiate( Asteroid, transform.position, transform.rotation);
		yield return new WaitForSeconds ( 9.0f );
		Instantiate( Asteroid, transform.position, transform.rotation);
		cont = 2;
		// The last five spawns repeat the 4, 6, 4, 3 and 9 second gaps used earlier.
		yield return new WaitForSeconds ( 4.0f );
		Instantiate( Asteroid, transform.position, transform.rotation);
		yield return new WaitForSeconds ( 6.0f );
		Instantiate( Asteroid, transform.position, transform.rotation);
		yield return new WaitForSeconds ( 4.0f );
		Instantiate( Asteroid, transform.position, transform.rotation);
		yield return new WaitForSeconds ( 3.0f );
		Instantiate( Asteroid, transform.position, transform.rotation);
		yield return new WaitForSeconds ( 9.0f );
		Instantiate( Asteroid, transform.position, transform.rotation);
		cont = 2;
	}

}
