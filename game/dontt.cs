/*
 * Keeps its object alive across level loads by marking it in Awake.
 */
using System;
using UnityEngine;
[Serializable]
public class dontt : MonoBehaviour
{
    public virtual void Awake() => DontDestroyOnLoad(transform.gameObject);
}
