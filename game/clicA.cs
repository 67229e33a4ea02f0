/*
 * Releasing a click on this object loads one of five scenes, chosen by cur.
 */
using UnityEngine;
using UnityScript.Lang;
using System;

[Serializable]
public class clicA : MonoBehaviour
{
    public int cur;
    public virtual void OnMouseUp()
    {
        // Values 0 through 4 map to "filleB" through "filleF"; other values load nothing.
        if (cur == 0)
            Application.LoadLevel("filleB");

        if (cur == 1)
            Application.LoadLevel("filleC");

        if (cur == 2)
            Application.LoadLevel("filleD");

        if (cur == 3)
            Application.LoadLevel("filleE");

        if (cur == 4)
            Application.LoadLevel("filleF");
    }
    public virtual void Main()
    {
    }
}
