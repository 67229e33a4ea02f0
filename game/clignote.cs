/*
 * Hides the RocketObject hierarchy while the W key is held and restores it on release. Entering a
 * trigger loads a scene or shows RewardObject, depending on the other collider's tag.
 */
using UnityEngine;
using UnityScript.Lang;
using System;

[Serializable]
public class clignote : MonoBehaviour
{
    public GameObject RocketObject;
    public GameObject RewardObject;
    public virtual void Update()
    {
        // GetKeyDown and GetKeyUp each report true only on the frame the key changes state.
        if (Input.GetKeyDown("w"))
            RocketObject.SetActiveRecursively(false);

        if (Input.GetKeyUp("w"))
            RocketObject.SetActiveRecursively(true);
    }
    public virtual void OnTriggerEnter(Collider objetInfo)
    {
        // Tags "c" and "k1" both lead to "chenille5"; unlisted tags do nothing.
        if (objetInfo.gameObject.tag == "a")
            Application.LoadLevel("chenille4");

        if (objetInfo.gameObject.tag == "b")
            RewardObject.active = true;

        if (objetInfo.gameObject.tag == "c")
            Application.LoadLevel("chenille5");

        if (objetInfo.gameObject.tag == "d")
            Application.LoadLevel("chenille6");

        if (objetInfo.gameObject.tag == "k1")
            Application.LoadLevel("chenille5");

    }
    public virtual void Main()
    {
    }
}
