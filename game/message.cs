using UnityEngine;
using UnityScript.Lang;
using System;

/// <summary>
/// The line shown to the player. collisionObjets sets the static MessageText and affichageTexte;
/// the line stays on screen while affichageTexte is true.
/// </summary>
[Serializable]
public class message : MonoBehaviour
{
    public static string MessageText = "";
    public static bool affichageTexte;
    public virtual void OnGUI()
    {
        if (affichageTexte)
            GUI.TextArea(new Rect(10, 10, 400, 25), MessageText);
    }
    public virtual void Main()
    {
    }
}
