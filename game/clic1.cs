/*
 * Four seconds after Awake, loads "intro2" or "geo_intro" depending on LevelChoice. Releasing a
 * click on the object opens a web page in a new browser window.
 */
using UnityEngine;
using UnityScript.Lang;
using System;

[Serializable]
public class clic1 : MonoBehaviour
{
    public int LevelChoice;
    public clic1()
    {
        LevelChoice = 1;
    }
    public virtual void OnMouseUp()
    {
        Application.ExternalEval("window.open('http://game-page.example/','_blank')");
    }
    public virtual void Awake()
    {
        StartCoroutine_Auto(LoadLevelAfterDelay());
    }
    public virtual System.Collections.IEnumerator LoadLevelAfterDelay()
    {
        yield return new WaitForSeconds(4);

        // A LevelChoice other than 1 or 2 leaves the current scene loaded.
        if (LevelChoice == 1)
            Application.LoadLevel("intro2");

        if (LevelChoice == 2)
            Application.LoadLevel("geo_intro");
    }
    public virtual void Main()
    {
    }
}
