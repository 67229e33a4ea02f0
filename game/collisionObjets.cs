/*
 * Collects diamonds through trigger contacts, counting them in diamantScript.diamants up to a cap
 * of 9, and shows messages through message.MessageText and affichageTexte. Entering the teleporter
 * with 9 diamonds spawns the portal prefab at this object, waits five seconds and loads scene
 * "Menu".
 */
using UnityEngine;
using UnityScript.Lang;
using System.Collections;
using System;

[Serializable]
[RequireComponent(typeof(AudioSource))]
public class collisionObjets : MonoBehaviour
{
    public AudioClip diamantSon;
    public Rigidbody telepPref;
    /// <summary>
    /// Returning IEnumerator lets Unity run this handler as a coroutine, so it can wait before
    /// changing scene.
    /// </summary>
    public virtual IEnumerator OnTriggerEnter(Collider objetInfo)
    {
        if (objetInfo.gameObject.tag == "diamant")
        {
            // At 9 diamonds a touched diamond stays in the scene and only the limit message
            // appears.
            if (diamantScript.diamants < 9)
            {
                diamantScript.diamants++;
                audio.PlayOneShot(diamantSon);
                Destroy(objetInfo.gameObject);
            }
            else if (diamantScript.diamants == 9)
            {
                message.MessageText = "Vous avez atteint la limte maximale de diamants.";
                message.affichageTexte = true;
            }
        }
        else if (objetInfo.gameObject.tag == "teleporteur")
        {
            if (diamantScript.diamants < 9)
            {
                message.MessageText = "Vous avez besoin de plus de diamants pour activer le portail.";
                message.affichageTexte = true;
            }
            else if (diamantScript.diamants == 9)
            {
                message.MessageText = "Bravo ! Vous avez reussi a activer le portail magique.";
                message.affichageTexte = true;
                Rigidbody newTelep = (Rigidbody)Instantiate(telepPref, transform.position, transform.rotation);
                newTelep.name = "telepPref";
                yield return new WaitForSeconds(5);
                Application.LoadLevel("Menu");
            }
        }
    }
    public virtual void Main()
    {
    }
}
