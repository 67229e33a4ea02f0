/*
 * Drops bombbe copies at this object's position in three timed runs that repeat in a cycle.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class avion_war : MonoBehaviour
{
	public Transform bombbe;
	public bool FirstBombRunReady= true;
	public bool SecondBombRunReady;
	public bool ThirdBombRunReady;
	
	/// <summary>
	/// The first run drops two bombs over 6 seconds, then arms the second run.
	/// </summary>
	public IEnumerator DropFirstBombs ()
		{
		// The flag is cleared before the first yield, so the next Update won't start a second copy
		// of this run.
		FirstBombRunReady = false;
		yield return new WaitForSeconds(2);
		Instantiate (bombbe, transform.position, transform.rotation);
		yield return new WaitForSeconds(4);
		Instantiate (bombbe, transform.position, transform.rotation);
		SecondBombRunReady = true;
		}
	/// <summary>
	/// The second run drops six bombs over 1+9+1+9+1+9 = 30 seconds, then arms the third run.
	/// </summary>
	public IEnumerator DropSecondBombs ()
		{
		SecondBombRunReady = false;
		yield return new WaitForSeconds(1);
		Instantiate (bombbe, transform.position, transform.rotation);
		yield return new WaitForSeconds(9);
		Instantiate (bombbe, transform.position, transform.rotation);
		yield return new WaitForSeconds(1);
		Instantiate (bombbe, transform.position, transform.rotation);
		yield return new WaitForSeconds(9);
		Instantiate (bombbe, transform.position, transform.rotation);
		yield return new WaitForSeconds(1);
		Instantiate (bombbe, transform.position, transform.rotation);
		yield return new WaitForSeconds(9);
		Instantiate (bombbe, transform.position, transform.rotation);
		ThirdBombRunReady = true;
		}
	/// <summary>
	/// The third run drops six bombs over 28 seconds, then re-arms the first, so a full cycle lasts
	/// 64 seconds.
	/// </summary>
	public IEnumerator DropThirdBombs ()
		{
		ThirdBombRunReady = false;
		yield return new WaitForSeconds(1);
		Instantiate (bombbe, transform.position, transform.rotation);
		yield return new WaitForSeconds(5);
		Instantiate (bombbe, transform.position, transform.rotation);
		yield return new WaitForSeconds(1);
		Instantiate (bombbe, transform.position, transform.rotation);
		yield return new WaitForSeconds(5);
		Instantiate (bombbe, transform.position, transform.rotation);
		yield return new WaitForSeconds(7);
		Instantiate (bombbe, transform.position, transform.rotation);
		yield return new WaitForSeconds(9);
		Instantiate (bombbe, transform.position, transform.rotation);
		FirstBombRunReady = true;
		}
		
	
	
	/// <summary>
	/// Update starts a run as soon as its flag is set, so at most one run goes at a time.
	/// </summary>
	public void  Update (){
		if(FirstBombRunReady== true ){
			StartCoroutine(DropFirstBombs());
		}
		if(SecondBombRunReady== true ){
			StartCoroutine(DropSecondBombs());
		}
		if(ThirdBombRunReady== true ){
			StartCoroutine(DropThirdBombs());
		}
	}
	
	public void  Main (){
	}
}
