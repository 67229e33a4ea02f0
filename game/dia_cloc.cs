/*
 * Runs a passenger's click-through dialogue about the clock. Each mouse release over the object
 * shows the box, adds one to conv and shows that line of the stage held in rendu. The click after
 * a stage's last line hides the box and sets conv back to 0. Pressing any arrow key does the same.
 */
using System;
using UnityEngine;
[Serializable]
public class dia_cloc : MonoBehaviour
{
    public GameObject GuiText;
    public GameObject dia;
    /// <summary>
    /// rendu picks stage 0 (one line) or stage 1 (two lines); nothing in this class changes it.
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
        // conv is the number of clicks since the box last closed. In stage 0, click 1 shows the
        // greeting and click 2 closes the box.
        conv += 1;
        if (rendu == 0)
        {
            if (conv == 1)
                ((UnityEngine.GUIText) GuiText.GetComponent(typeof(GUIText))).text =
                    "Гэта 5:35 раніцы.Yes, indeed, good morning! ";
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
                    "It is still 5:35. The time has stopped! My clock is never wrong. ";
            if (conv == 2)
                ((UnityEngine.GUIText) GuiText.GetComponent(typeof(GUIText))).text =
                    "This is mine. This is the best. Гэта самы лепшы.";
            if (conv == 3)
            {
                dia.active = false;
                GuiText.active = false;
                conv = 0;
            }
        }
    }
}
