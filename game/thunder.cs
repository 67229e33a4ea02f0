/*
 * Update starts Strike while StrikeEnabled is 1, which it is at first. Strike flashes FirstFlash
 * for half a second, plays ThunderSound, then flashes SecondFlash for a tenth of a second.
 */
using UnityEngine;
using System.Collections;

public class thunder : MonoBehaviour {

    public GameObject FirstFlash;
    public GameObject SecondFlash;

    public int StrikeEnabled = 1;

    public AudioClip ThunderSound;

	public IEnumerator Strike() 
    {
        // This must come before the first yield, or the next Update would start a second
        // coroutine.
        StrikeEnabled = 0; 
        FirstFlash.SetActive(true);
        yield return new WaitForSeconds(.5f);       
        FirstFlash.SetActive(false);
        audio.PlayOneShot(ThunderSound);
        yield return new WaitForSeconds(.1f);
        SecondFlash.SetActive(true);
        yield return new WaitForSeconds(.1f);
        SecondFlash.SetActive(false);
        StrikeEnabled = 0;
    }
	
	void Update ()
    {
        if (StrikeEnabled == 1)
            StartCoroutine(Strike());
	}
}
