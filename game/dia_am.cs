/*
 * Shows a short click-through dialogue for one passenger. Each mouse release over the object shows
 * the box and the next line of the stage chosen by rendu. The click after a stage's last line
 * hides the box and resets conv to 0. Any arrow key press hides the box and resets conv the same
 * way.
 */
using System;
using UnityEngine;
[Serializable]
public class dia_am : MonoBehaviour
{
    public GameObject GuiText;
    public GameObject dia;
    /// <summary>
    /// rendu selects one of two line sequences and is never changed in this class. Stage 0 has one
    /// line and stage 1 has two.
    /// </summary>
    public int rendu = 0;
    public int conv;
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
        // conv counts clicks since the box last closed. In stage 1, clicks 1 and 2 show the two
        // lines and click 3 closes the box.
        conv += 1;
        if (rendu == 0)
        {
            if (conv == 1)
                ((UnityEngine.GUIText) GuiText.GetComponent(typeof(GUIText))).text =
                    "Tere ... Otsin 204? Hum...  Looking for 204? 202 is here! ";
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
                    "Ma tulen hilja minu Kohtumispunkt! ";
            if (conv == 2)
                ((UnityEngine.GUIText) GuiText.GetComponent(typeof(GUIText))).text =
                    "I lost my umbrella too. I just slept a little. ";
            if (conv == 3)
            {
                dia.active = false;
                GuiText.active = false;
                conv = 0;
            }
        }
    }
}
