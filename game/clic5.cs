/*
 * Releasing a mouse click on this object loads scene "db6".
 */
using UnityEngine;
using UnityScript.Lang;
using System;

[Serializable]
public class clic5 : MonoBehaviour
{
    public virtual void OnMouseUp()
    {
        Application.LoadLevel("db6");
    }
    public virtual void Main()
    {
    }
}
