/*
 * Loads the trainE scene when the mouse is released over this object.
 */
using System;
using UnityEngine;
[Serializable]
public class dia_key : MonoBehaviour
{
    public virtual void OnMouseUp() => Application.LoadLevel("trainE");
}
