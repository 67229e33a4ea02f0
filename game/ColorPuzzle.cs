/*
 * Each frame loads scene "square4" when the four counters read 3, 2, 3, 4, and wraps any counter
 * above 4 back to 1.
 */
using UnityEngine;
using UnityScript.Lang;
using System;

[Serializable]
public class ColorPuzzle : MonoBehaviour
{
    public int coul1;
    public int coul2;
    public int coul3;
    public int coul4;
    public ColorPuzzle()
    {
    }
    public virtual void Update()
    {
        if (coul1 == 3 && coul2 == 2 && coul3 == 3 && coul4 == 4)
            Application.LoadLevel("square4");

        // Only values above 4 are reset, so zero or negative values stay as they are.
        if (coul1 > 4)
            coul1 = 1;

        if (coul2 > 4)
            coul2 = 1;

        if (coul3 > 4)
            coul3 = 1;

        if (coul4 > 4)
            coul4 = 1;
    }
    public virtual void Main()
    {
    }
}
