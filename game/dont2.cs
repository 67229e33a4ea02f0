/*
 * Keeps its object across level loads, then destroys it at once in the first Update after feary is
 * set.
 */
using System;
using UnityEngine;
[Serializable]
public class dont2 : MonoBehaviour
{
    public bool feary = false;
    public virtual void Awake() => DontDestroyOnLoad(transform.gameObject);
    public virtual void Update()
    {
        if (feary) DestroyImmediate(gameObject);
    }
}
