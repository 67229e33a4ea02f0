/*
 * Plays a passenger's lines one per mouse release over the object, picking the sequence by rendu
 * (stages 0 to 3). The click after a stage's last line hides the box and resets conv. Any arrow
 * key press hides the box and resets conv as well. No line here asks a question or loads a scene.
 */
using System;
using UnityEngine;
[Serializable]
public class dia_francaise : MonoBehaviour
{
    public GameObject GuiText;
    public GameObject dia;
    /// <summary>
    /// rendu only selects the sequence and is not changed in this class. Stage 0 has one line, and
    /// stages 1 to 3 have three lines each.
    /// </summary>
    public int rendu = 0;
    public int conv;
    /// <summary>
    /// The arrow keys close the dialogue without touching rendu, so the stage restarts at its first
    /// line on the next click.
    /// </summary>
    public virtual void Update()
    {
        if (Input.GetKeyDown("left"))
        {
            dia.active = false;
            GuiText.active = false;
            conv = 0;
        }
        if (Input.GetKeyDown("right"))
        {
            dia.active = false;
            GuiText.active = false;
            conv = 0;
        }
        if (Input.GetKeyDown("down"))
        {
            dia.active = false;
            GuiText.active = false;
            conv = 0;
        }
        if (Input.GetKeyDown("up"))
        {
            dia.active = false;
            GuiText.active = false;
            conv = 0;
        }
    }
    public virtual void OnMouseUp()
    {
        dia.active = true;
        GuiText.active = true;
        // conv counts clicks since the box last closed. In stage 2, clicks 1 to 3 show the three
        // lines and click 4 closes the box.
        conv += 1;
        if (rendu == 0)
        {
            if (conv == 1)
                ((UnityEngine.GUIText) GuiText.GetComponent(typeof(GUIText))).text =
                    "Je ne sais pas! Je suis française!";
            if (conv == 2)
            {
                dia.active = false;
                GuiText.active = false;
                conv = 0;
            }
        }
        if (rendu == 1)
        {
            if (conv == 1)
                ((UnityEngine.GUIText) GuiText.GetComponent(typeof(GUIText))).text =
                    "We have... dodo? sleep little bit?";
            if (conv == 2)
                ((UnityEngine.GUIText) GuiText.GetComponent(typeof(GUIText))).text =
                    "And, wake up, and I lost my umbrella.";
            if (conv == 3)
                ((UnityEngine.GUIText) GuiText.GetComponent(typeof(GUIText))).text =
                    "My husband does not understand how it happened.";
            if (conv == 4)
            {
                dia.active = false;
                GuiText.active = false;
                conv = 0;
            }
        }
        if (rendu == 2)
        {
            if (conv == 1)
                ((UnityEngine.GUIText) GuiText.GetComponent(typeof(GUIText))).text =
                    "Une clée?";
            if (conv == 2)
                ((UnityEngine.GUIText) GuiText.GetComponent(typeof(GUIText))).text =
                    "A Key?";
            if (conv == 3) ((UnityEngine.GUIText) GuiText.GetComponent(typeof(GUIText))).text = "...";
            if (conv == 4)
            {
                dia.active = false;
                GuiText.active = false;
                conv = 0;
            }
        }
        if (rendu == 3)
        {
            if (conv == 1)
                ((UnityEngine.GUIText) GuiText.GetComponent(typeof(GUIText))).text =
                    "WOW!!!!";
            if (conv == 2)
                ((UnityEngine.GUIText) GuiText.GetComponent(typeof(GUIText))).text =
                    "This case is strange!";
            if (conv == 3) ((UnityEngine.GUIText) GuiText.GetComponent(typeof(GUIText))).text = "...";
            if (conv == 4)
            {
                dia.active = false;
                GuiText.active = false;
                conv = 0;
            }
        }
    }
}
