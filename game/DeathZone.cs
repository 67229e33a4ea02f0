/*
 * Reloads the trainA scene on every physics step that a collider tagged mort2 stays inside this
 * trigger.
 */
using System;
using UnityEngine;
[Serializable]
public class DeathZone : MonoBehaviour
{
    public virtual void OnTriggerStay(Collider objetInfo)
    {
        if (objetInfo.gameObject.tag == "mort2") Application.LoadLevel("trainA");
    }
}
