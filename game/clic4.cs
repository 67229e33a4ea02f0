/*
 * Releasing a mouse click on this object loads scene "db5".
 */
using UnityEngine;
using UnityScript.Lang;
using System;

[Serializable]
public class clic4 : MonoBehaviour
{
    public virtual void OnMouseUp()
    {
        Application.LoadLevel("db5");
    }
    public virtual void Main()
    {
    }
}
