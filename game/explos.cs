/*
 * Explodes when a collider tagged a enters: it plays a clip, spawns four bang prefabs at this
 * transform, and destroys itself six seconds later.
 */
using UnityEngine;
using System.Collections;

public class explos : MonoBehaviour
{
	public Transform bang;
    public Transform bang2;
    public Transform bang3;
    public Transform bang4;
	
	public AudioClip explo;


    public IEnumerator OnTriggerEnter(Collider objetInfo)
    {

        if (objetInfo.gameObject.tag == ("a"))
        {
            audio.PlayOneShot(explo);
			Instantiate(bang, transform.position, transform.rotation);

            Instantiate(bang2, transform.position, transform.rotation);

            Instantiate(bang3, transform.position, transform.rotation);

            Instantiate(bang4, transform.position, transform.rotation);

            // Unity runs this handler as a coroutine, so the wait keeps this object alive for six
            // seconds while the effects play.
            yield return new WaitForSeconds(6);

            Destroy(gameObject);
        }
    }


}
