/*
 * Plays a passenger's dialogue about a bag, one line per mouse release over the object, with the
 * sequence picked by rendu. The click after a stage's last line hides the box and resets conv. Any
 * arrow key does the same without changing rendu. Stage 2 has no lines and loads another scene
 * instead.
 */
using System;
using UnityEngine;
[Serializable]
public class dia_vafran : MonoBehaviour
{
    public GameObject GuiText;
    public GameObject dia;
    /// <summary>
    /// rendu is not changed in this class. Stage 0 has four lines, stage 1 repeats two of them, and
    /// stage 2 loads trainF.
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
        conv += 1;
        if (rendu == 0)
        {
            if (conv == 1)
                ((UnityEngine.GUIText) GuiText.GetComponent(typeof(GUIText))).text =
                    "No, this bagage is not... mind?? own?? ";
            if (conv == 2)
                ((UnityEngine.GUIText) GuiText.GetComponent(typeof(GUIText))).text = "Ce n'est pas à nous! Nous ne savons pas à qui. ";
            if (conv == 3)
                ((UnityEngine.GUIText) GuiText.GetComponent(typeof(GUIText))).text =
                    "I dont know... who this bagage? ";
            if (conv == 4)
                ((UnityEngine.GUIText) GuiText.GetComponent(typeof(GUIText))).text =
                    "Sorry for my english! ";
            if (conv == 5)
            {
                dia.active = false;
                GuiText.active = false;
                conv = 0;
            }
        }
        if (rendu == 1)
        {
            if (conv == 1)
                ((UnityEngine.GUIText) GuiText.GetComponent(typeof(GUIText))).text = "Ce n'est pas à nous! Nous ne savons pas à qui. ";
            if (conv == 2)
                ((UnityEngine.GUIText) GuiText.GetComponent(typeof(GUIText))).text =
                    "I dont know... who this bagage? ";
            if (conv == 3)
            {
                dia.active = false;
                GuiText.active = false;
                conv = 0;
            }
        }
        // In stage 2, every click loads trainF, after the box has already been shown and conv
        // incremented above.
        if (rendu == 2)
            Application.LoadLevel("trainF");
    }
}
