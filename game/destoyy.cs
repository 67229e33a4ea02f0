/*
 * Destroys its own game object in the first Update after a two-second wait started in Awake; until
 * then feary stays false.
 */
using System;
using UnityEngine;
[Serializable]
public class destoyy : MonoBehaviour
{
    public bool feary = false;
    public virtual void Awake() => StartCoroutine_Auto(ArmAfterDelay());
    public virtual System.Collections.IEnumerator ArmAfterDelay()
    {
        yield return new WaitForSeconds(2);
        feary = true;
    }
    public virtual void Update()
    {
        if (feary) DestroyImmediate(gameObject);
    }
}
