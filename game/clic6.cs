/*
 * Releasing a mouse click on this object loads scene "jardinOver".
 */
using UnityEngine;
using UnityScript.Lang;
using System;

[Serializable]
public class clic6 : MonoBehaviour
{
    public virtual void OnMouseUp()
    {
        Application.LoadLevel("jardinOver");
    }
    public virtual void Main()
    {
    }
}
