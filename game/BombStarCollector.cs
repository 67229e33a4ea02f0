/*
 * Counts pickups of seven kinds of star and moves to the next bomb scene once any one kind reaches
 * four. It also handles lettered bonus objects, which end the current scene after a two-second
 * pause. OnTriggerEnter updates the seven shared counters and spawns effects, while Update polls
 * those counters every frame and does the scene loading for stars. Because OnTriggerEnter returns
 * IEnumerator, Unity runs it as a coroutine, and that is what makes the wait before a
 * bonus-triggered load possible.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class BombStarCollector : MonoBehaviour
{
	/// <summary>
	/// Prefab spawned at this object's position and rotation when a lettered bonus is hit.
	/// </summary>
	public Transform couleurs;

	/// <summary>
	/// Prefab spawned at this object's position and rotation on every star pickup.
	/// </summary>
	public Transform etoiles;

	/// <summary>
	/// Destroyed at once when a lettered bonus is hit, two seconds before the next scene loads.
	/// </summary>
	public GameObject TargetObject;

	public AudioClip bonusObjectSound;

	/// <summary>
	/// Played for star pickups, while bonusObjectSound is played for lettered bonuses; both go
	/// through this object's AudioSource.
	/// </summary>
	public AudioClip etoiless;

	/// <summary>
	/// One counter per star tag, from etoile to etoile7. They are public and serialized, so their
	/// starting values come from the Inspector, and they restart from those values each time a
	/// scene loads this object fresh.
	/// </summary>
	public int pointy;

	public int pointy2;

	public int pointy3;

	public int pointy4;

	public int pointy5;

	public int pointy6;

	public int pointy7;

	/// <summary>
	/// Each check uses exact equality, so a counter triggers on the frame it equals 4. For example,
	/// the fourth etoile pickup sets pointy to 4 and the next Update loads bomb2. Each counter
	/// leads to the scene numbered one above itself, so pointy7 leads to bomb8.
	/// </summary>
	public virtual void Update()
	{
		if (pointy == 4)
		{
			Application.LoadLevel("bomb2");
		}
		if (pointy2 == 4)
		{
			Application.LoadLevel("bomb3");
		}
		if (this.pointy3 == 4)
		{
			Application.LoadLevel("bomb4");
		}
		if (pointy4 == 4)
		{
			Application.LoadLevel("bomb5");
		}
		if (pointy5 == 4)
		{
			Application.LoadLevel("bomb6");
		}
		if (pointy6 == 4)
		{
			Application.LoadLevel("bomb7");
		}
		if (pointy7 == 4)
		{
			Application.LoadLevel("bomb8");
		}
	}

	/// <summary>
	/// The tags are tested one after another without else, and at most one branch can match because
	/// a tag holds a single value. Object.Destroy takes effect only at the end of the frame, so the
	/// later tests can still read objetInfo.gameObject.tag after the star has been destroyed.
	/// </summary>
	public virtual IEnumerator OnTriggerEnter(Collider objetInfo)
	{
		if (objetInfo.gameObject.tag == "etoile")
		{
			pointy++;
			audio.PlayOneShot(etoiless);
			UnityEngine.Object.Instantiate(etoiles, transform.position, transform.rotation);
			UnityEngine.Object.Destroy(objetInfo.gameObject);
		}
		if (objetInfo.gameObject.tag == "etoile2")
		{
			pointy2++;
			audio.PlayOneShot(etoiless);
			UnityEngine.Object.Instantiate(etoiles, transform.position, transform.rotation);
			UnityEngine.Object.Destroy(objetInfo.gameObject);
		}
		if (objetInfo.gameObject.tag == "etoile3")
		{
			pointy3++;
			audio.PlayOneShot(etoiless);
			UnityEngine.Object.Instantiate(etoiles, transform.position, transform.rotation);
			UnityEngine.Object.Destroy(objetInfo.gameObject);
		}
		if (objetInfo.gameObject.tag == "etoile4")
		{
			pointy4++;
			audio.PlayOneShot(etoiless);
			UnityEngine.Object.Instantiate(etoiles, transform.position, transform.rotation);
			UnityEngine.Object.Destroy(objetInfo.gameObject);
		}
		if (objetInfo.gameObject.tag == "etoile5")
		{
			pointy5++;
			audio.PlayOneShot(etoiless);
			UnityEngine.Object.Instantiate(etoiles, transform.position, transform.rotation);
			UnityEngine.Object.Destroy(objetInfo.gameObject);
		}
		if (objetInfo.gameObject.tag == "etoile6")
		{
			pointy6++;
			audio.PlayOneShot(etoiless);
			UnityEngine.Object.Instantiate(etoiles, transform.position, transform.rotation);
			UnityEngine.Object.Destroy(objetInfo.gameObject);
		}
		if (objetInfo.gameObject.tag == "etoile7")
		{
			pointy7++;
			audio.PlayOneShot(etoiless);
			UnityEngine.Object.Instantiate(etoiles, transform.position, transform.rotation);
			UnityEngine.Object.Destroy(objetInfo.gameObject);
		}
		// Letters a to f map to bomb1 to bomb6 and h maps to bomb7; there is no g case. The sound,
		// the effect and both destructions happen at once, and the coroutine's yield delays the
		// load by two seconds.
		if (objetInfo.gameObject.tag == "a")
		{
			audio.PlayOneShot(bonusObjectSound);
			UnityEngine.Object.Instantiate(couleurs, transform.position, transform.rotation);
			UnityEngine.Object.Destroy(objetInfo.gameObject);
			UnityEngine.Object.Destroy(TargetObject);
			yield return new WaitForSeconds(2);
			Application.LoadLevel("bomb1");
		}
		if (objetInfo.gameObject.tag == "b")
		{
			audio.PlayOneShot(bonusObjectSound);
			UnityEngine.Object.Instantiate(couleurs, transform.position, transform.rotation);
			UnityEngine.Object.Destroy(objetInfo.gameObject);
			UnityEngine.Object.Destroy(TargetObject);
			yield return new WaitForSeconds(2);
			Application.LoadLevel("bomb2");
		}
		if (objetInfo.gameObject.tag == "c")
		{
			audio.PlayOneShot(bonusObjectSound);
			UnityEngine.Object.Instantiate(couleurs, transform.position, transform.rotation);
			UnityEngine.Object.Destroy(objetInfo.gameObject);
			UnityEngine.Object.Destroy(TargetObject);
			yield return new WaitForSeconds(2);
			Application.LoadLevel("bomb3");
		}
		if (objetInfo.gameObject.tag == "d")
		{
			audio.PlayOneShot(bonusObjectSound);
			UnityEngine.Object.Instantiate(couleurs, transform.position, transform.rotation);
			UnityEngine.Object.Destroy(objetInfo.gameObject);
			UnityEngine.Object.Destroy(TargetObject);
			yield return new WaitForSeconds(2);
			Application.LoadLevel("bomb4");
		}
		if (objetInfo.gameObject.tag == "e")
		{
			audio.PlayOneShot(bonusObjectSound);
			UnityEngine.Object.Instantiate(couleurs, transform.position, transform.rotation);
			UnityEngine.Object.Destroy(objetInfo.gameObject);
			UnityEngine.Object.Destroy(TargetObject);
			yield return new WaitForSeconds(2);
			Application.LoadLevel("bomb5");
		}
		if (objetInfo.gameObject.tag == "f")
		{
			audio.PlayOneShot(bonusObjectSound);
			UnityEngine.Object.Instantiate(couleurs, transform.position, transform.rotation);
			UnityEngine.Object.Destroy(objetInfo.gameObject);
			UnityEngine.Object.Destroy(TargetObject);
			yield return new WaitForSeconds(2);
			Application.LoadLevel("bomb6");
		}
		if (objetInfo.gameObject.tag == "h")
		{
			audio.PlayOneShot(bonusObjectSound);
			UnityEngine.Object.Instantiate(couleurs, transform.position, transform.rotation);
			UnityEngine.Object.Destroy(objetInfo.gameObject);
			UnityEngine.Object.Destroy(TargetObject);
			yield return new WaitForSeconds(2);
			Application.LoadLevel("bomb7");
		}
	}
}
