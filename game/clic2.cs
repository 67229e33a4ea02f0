/*
 * Releasing a click on this object opens a web page in a new browser window.
 */
using UnityEngine;
using UnityScript.Lang;
using System;

[Serializable]
public class clic2 : MonoBehaviour
{
    public virtual void OnMouseUp()
    {
        Application.ExternalEval("window.open('http://game-page.example/','_blank')");
    }
    public virtual void Main()
    {
    }
}
