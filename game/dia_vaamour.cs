/*
 * Shows a single dialogue line on the first mouse release over the object; the second release
 * hides the box and resets conv. Any arrow key press also hides it and resets conv.
 */
using System;
using UnityEngine;
[Serializable]
public class dia_vaamour : MonoBehaviour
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
        // With one line, conv alternates 1 then back to 0 on successive clicks, so the line shows
        // on every other click.
        conv += 1;
        if (conv == 1)
            ((UnityEngine.GUIText) GuiText.GetComponent(typeof(GUIText))).text =
                "Hei, see on minu kott! ";
        if (conv == 2)
        {
            dia.active = false;
            GuiText.active = false;
            conv = 0;
        }
    }
}
