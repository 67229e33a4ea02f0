/*
 * Plays two lines of one passenger's dialogue, one per mouse release over the object. The first
 * two clicks show the box and a line each, and the third hides the box and resets conv so the next
 * click starts over. Any arrow key press hides the box and resets conv at once.
 */
using System;
using UnityEngine;
[Serializable]
public class dia_vaalle : MonoBehaviour
{
    public GameObject GuiText;
    public GameObject dia;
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
        // conv is the click count since the box last closed; there is no stage field, so the same
        // two lines always play.
        conv += 1;
        if (conv == 1)
            ((UnityEngine.GUIText) GuiText.GetComponent(typeof(GUIText))).text =
                "This? I travel a lot. I am a German Indiana Jones. ";
        if (conv == 2)
            ((UnityEngine.GUIText) GuiText.GetComponent(typeof(GUIText))).text =
                "No, the Germans did't all enemies of Indianna! ahahah! ";
        if (conv == 3)
        {
            dia.active = false;
            GuiText.active = false;
            conv = 0;
        }
    }
}
