/*
 * Does the same star counting and lettered-bonus scene switching as BombStarCollector, plus two
 * trigger cases that recolour TargetObject and retag this object. OnTriggerEnter updates seven
 * counters and runs as a coroutine, so bonus pickups can wait two seconds before loading. Update
 * polls the counters every frame and loads the next bomb scene when one reaches four. The retag
 * matters to Level1ExitTrigger and blue2 to blue4, which accept only objects tagged Player or red,
 * so after touching a blue block this object no longer fires them.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class StarCollector : MonoBehaviour
{
	public Transform couleurs;

	public Transform etoiles;

	public GameObject TargetObject;

	public AudioClip bonusObjectSound;

	public AudioClip etoiless;

	/// <summary>
	/// Sound played on touching a red or blue block.
	/// </summary>
	public AudioClip blocs;

	/// <summary>
	/// Star counters, one per kind. Inspector values set their start, and a fresh scene load
	/// restarts them.
	/// </summary>
	public int pointy;

	public int pointy2;

	public int pointy3;

	public int pointy4;

	public int pointy5;

	public int pointy6;

	public int pointy7;

	/// <summary>
	/// Materials put on TargetObject's renderer by the red and blue blocks; TargetObject needs a
	/// Renderer for this to work.
	/// </summary>
	public Material RedMaterial;

	public Material BlueMaterial;

	/// <summary>
	/// Uses an exact-equality threshold: the fourth pickup of a kind brings its counter to 4, and
	/// the next frame loads the following scene. For example, pointy3 reaching 4 loads bomb4.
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
	/// Object.Destroy takes effect only at the end of the frame, so the later tag tests can still
	/// read a destroyed star's tag. A tag has one value, so at most one branch runs.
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
		// Letters a to f map to bomb1 to bomb6 and h maps to bomb7. TargetObject is destroyed at
		// once, and the load follows after the two-second yield.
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
		// The tag change applies to this object, while the colour change applies to TargetObject.
		// A later red_bloc or blue_bloc overwrites both, so the last block touched decides which
		// exit triggers still react.
		if (objetInfo.gameObject.tag == "red_bloc")
		{
			audio.PlayOneShot(blocs);
			TargetObject.renderer.sharedMaterial = RedMaterial;
			gameObject.tag = "red";
		}
		if (objetInfo.gameObject.tag == "blue_bloc")
		{
			audio.PlayOneShot(blocs);
			TargetObject.renderer.sharedMaterial = BlueMaterial;
			gameObject.tag = "blue";
		}
	}
}
