/*
 * Runs a passenger's dialogue in four stages chosen by rendu, advancing one line per mouse release
 * over the object and closing after each stage's last line. Only stage 3 ends in a 1/2 question.
 * It sets AwaitingChoice, and Update then loads trainFi on 1 or trainA on 2. Any arrow key closes
 * the box and clears both conv and the pending question.
 */
using System;
using UnityEngine;
[Serializable]
public class dia_fran : MonoBehaviour
{
    public GameObject GuiText;
    public GameObject dia;
    public int rendu = 0;
    /// <summary>
    /// AwaitingChoice is 1 only from the click that shows the 1-Yes 2-No line until the next click
    /// or an arrow key. Update checks it without looking at rendu.
    /// </summary>
    public int AwaitingChoice = 0;
    public int conv;
    public virtual void Update()
    {
        if (AwaitingChoice == 1)
        {
            // GetKey reads a held key, so a number key already down when the question appears
            // loads the scene on that frame.
            if (Input.GetKey(KeyCode.Alpha1)) Application.LoadLevel("trainFi");
            if (Input.GetKey(KeyCode.Alpha2)) Application.LoadLevel("trainA");
        }
        // The arrow keys leave rendu alone, so the next click replays the current stage from its
        // first line.
        if (Input.GetKeyDown("left"))
        {
            dia.active = false;
            GuiText.active = false;
            conv = 0;
            AwaitingChoice = 0;
        }
        if (Input.GetKeyDown("right"))
        {
            dia.active = false;
            GuiText.active = false;
            conv = 0;
            AwaitingChoice = 0;
        }
        if (Input.GetKeyDown("down"))
        {
            dia.active = false;
            GuiText.active = false;
            conv = 0;
            AwaitingChoice = 0;
        }
        if (Input.GetKeyDown("up"))
        {
            dia.active = false;
            GuiText.active = false;
            conv = 0;
            AwaitingChoice = 0;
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
                    "204? Ici, c'est 203!";
            if (conv == 2) ((UnityEngine.GUIText) GuiText.GetComponent(typeof(GUIText))).text = "Ya, I have lost my bagage... ";
            if (conv == 3)
                ((UnityEngine.GUIText) GuiText.GetComponent(typeof(GUIText))).text =
                    "in the train station. ";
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
                ((UnityEngine.GUIText) GuiText.GetComponent(typeof(GUIText))).text =
                    "Strange! N'est-ce pas? Nous avons juste dormi un peu!";
            if (conv == 2)
            {
                dia.active = false;
                GuiText.active = false;
                conv = 0;
            }
        }
        if (rendu == 2)
        {
            if (conv == 1)
                ((UnityEngine.GUIText) GuiText.GetComponent(typeof(GUIText))).text = "Une clée, par terre? Pour ouvrir quoi?";
            if (conv == 2)
            {
                dia.active = false;
                GuiText.active = false;
                conv = 0;
            }
        }
        if (rendu == 3)
        {
            if (conv == 1) ((UnityEngine.GUIText) GuiText.GetComponent(typeof(GUIText))).text = "On dirait un escalier au fond!";
            if (conv == 2) ((UnityEngine.GUIText) GuiText.GetComponent(typeof(GUIText))).text = "There as a stairs descends. It is mysterious! ";
            if (conv == 3) ((UnityEngine.GUIText) GuiText.GetComponent(typeof(GUIText))).text = "Descent where the... stairs? Go you down, Holmes? ";
            // Stage 3 example: clicks 1 to 3 show the lines about the stairs, and click 4 shows
            // the question and arms the number keys. Click 5 closes the box and cancels the
            // question if no answer came.
            if (conv == 4)
            {
                ((UnityEngine.GUIText) GuiText.GetComponent(typeof(GUIText))).text = "1-Yes 2-No ";
                AwaitingChoice = 1;
            }
            if (conv == 5)
            {
                dia.active = false;
                GuiText.active = false;
                conv = 0;
                AwaitingChoice = 0;
            }
        }
    }
}
