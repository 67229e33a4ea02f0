/*
 * Releasing a click on this object activates the ancre object, then loads scene "db4" two seconds
 * later through a coroutine.
 */
using UnityEngine;
using UnityScript.Lang;
using System;

[Serializable]
public class clic3 : MonoBehaviour
{
    public GameObject ancre;
    public virtual System.Collections.IEnumerator LoadDb4AfterDelay()
    {
        yield return new WaitForSeconds(2);
        Application.LoadLevel("db4");
    }
    public virtual void OnMouseUp()
    {
        ancre.active = true;
        StartCoroutine_Auto(LoadDb4AfterDelay());
    }
    public virtual void Main()
    {
    }
}
