/*
 * Runs one passenger's click-through dialogue. Each mouse release over this object shows the
 * dialogue box, adds one to conv, and picks the line from conv within the stage held in rendu.
 * Some lines ask a 1/2 question and set AwaitingChoice. While a question is pending, Update reads
 * the number keys. An answer either loads another scene or, in stages 1 and 2, closes the box and
 * moves rendu on one stage. Any arrow key closes the box and restarts the current stage.
 */
using System;
using UnityEngine;
[Serializable]
public class dia_alle : MonoBehaviour
{
    public GameObject GuiText;
    public GameObject dia;
    public AudioClip hum;
    public int conv;
    /// <summary>
    /// AwaitingChoice becomes 1 on the click that shows a question. An answer, the next click or
    /// any arrow key sets it back to 0. Update ignores the number keys while it is 0.
    /// </summary>
    public int AwaitingChoice = 0;
    /// <summary>
    /// rendu picks which line sequence OnMouseUp plays (stages 0 to 4). Answers here move it only
    /// from 1 to 2 and from 2 to 3. Stage 4 is read but never assigned in this class.
    /// </summary>
    public int rendu = 0;
    public virtual void Update()
    {
        if (rendu == 0 && AwaitingChoice == 1)
        {
            // GetKey is true for as long as the key is held. A 1 or 2 already down when the
            // question appears therefore acts at once.
            if (Input.GetKey(KeyCode.Alpha1)) Application.LoadLevel("trainC");
            if (Input.GetKey(KeyCode.Alpha2)) Application.LoadLevel("trainA");
        }
        if (rendu == 1 && AwaitingChoice == 1)
        {
            if (Input.GetKey(KeyCode.Alpha1))
            {
                // AwaitingChoice is cleared before rendu becomes 2. This makes the stage 2 block
                // below skip in this same Update, so the still-held 1 key cannot load trainA
                // there.
                dia.active = false;
                GuiText.active = false;
                conv = 0;
                AwaitingChoice = 0;
                rendu = 2;
            }
            if (Input.GetKey(KeyCode.Alpha2)) Application.LoadLevel("trainA");
        }
        if (rendu == 2 && AwaitingChoice == 1)
        {
            if (Input.GetKey(KeyCode.Alpha2))
            {
                dia.active = false;
                GuiText.active = false;
                conv = 0;
                AwaitingChoice = 0;
                rendu = 3;
            }
            if (Input.GetKey(KeyCode.Alpha1)) Application.LoadLevel("trainA");
        }
        // Each arrow key clears conv and AwaitingChoice but keeps rendu. The next click restarts
        // the current stage at its first line, and any pending question is dropped.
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
        // conv counts clicks since the box was last closed. For example, in stage 0 clicks 1 to 3
        // show lines, click 4 asks about coffee and waits for 1 or 2, and click 5 closes the box
        // and drops the question.
        conv += 1;
        if (rendu == 0)
        {
            if (conv == 1)
            {
                ((UnityEngine.GUIText) GuiText.GetComponent(typeof(GUIText))).text =
                    "204? Natürlich!We are together! ";
                // The AudioSource is used without a null check, so this object needs one or the
                // first click of stage 0 or 1 throws.
                GetComponent<AudioSource>().PlayOneShot(hum);
            }
            if (conv == 2)
                ((UnityEngine.GUIText) GuiText.GetComponent(typeof(GUIText))).text =
                    "If I am German? Ganz!  ";
            if (conv == 3)
                ((UnityEngine.GUIText) GuiText.GetComponent(typeof(GUIText))).text =
                    "You do not have baggage? You everything about you? ";
            if (conv == 4)
            {
                ((UnityEngine.GUIText) GuiText.GetComponent(typeof(GUIText))).text = "Hum ... You would take a coffee? 1-Yes 2-No";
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
        if (rendu == 1)
        {
            if (conv == 1)
            {
                ((UnityEngine.GUIText) GuiText.GetComponent(typeof(GUIText))).text =
                    "It's a beautiful morning! I love taking the train. ";
                GetComponent<AudioSource>().PlayOneShot(hum);
            }
            if (conv == 2)
                ((UnityEngine.GUIText) GuiText.GetComponent(typeof(GUIText))).text =
                    "Where are you going, my friend? Holmes? I present:  ";
            if (conv == 3) ((UnityEngine.GUIText) GuiText.GetComponent(typeof(GUIText))).text = "Benedikt Hirsch.";
            if (conv == 4)
                ((UnityEngine.GUIText) GuiText.GetComponent(typeof(GUIText))).text =
                    "Not find that the sun is slow to get up today?";
            if (conv == 5)
                ((UnityEngine.GUIText) GuiText.GetComponent(typeof(GUIText))).text =
                    "Does anyone have a reliable clock on the train?";
            if (conv == 6)
            {
                ((UnityEngine.GUIText) GuiText.GetComponent(typeof(GUIText))).text = "1-Yes 2-No";
                AwaitingChoice = 1;
            }
            if (conv == 7)
            {
                dia.active = false;
                GuiText.active = false;
                conv = 0;
                AwaitingChoice = 0;
            }
        }
        // Stage 2 asks its question on the first click. Answering 2 sets stage 3, where click 1
        // shows a line and click 2 loads trainD.
        if (rendu == 2)
        {
            if (conv == 1)
            {
                ((UnityEngine.GUIText) GuiText.GetComponent(typeof(GUIText))).text = "Is what you heard a woman screaming? 1-Yes 2-No";
                AwaitingChoice = 1;
            }
            if (conv == 2)
            {
                dia.active = false;
                GuiText.active = false;
                conv = 0;
                AwaitingChoice = 0;
            }
        }
        if (rendu == 3)
        {
            if (conv == 1) ((UnityEngine.GUIText) GuiText.GetComponent(typeof(GUIText))).text = "However, I am certain! Wirklich seltsam!";
            if (conv == 2) Application.LoadLevel("trainD");
        }
        if (rendu == 4)
        {
            if (conv == 1) ((UnityEngine.GUIText) GuiText.GetComponent(typeof(GUIText))).text = "You are returned complete your coffee? ";
            if (conv == 2) ((UnityEngine.GUIText) GuiText.GetComponent(typeof(GUIText))).text = " Oh! So the time has stopped.";
            if (conv == 3) ((UnityEngine.GUIText) GuiText.GetComponent(typeof(GUIText))).text = " A woman is mysteriously lost umbrella?";
            if (conv == 4) ((UnityEngine.GUIText) GuiText.GetComponent(typeof(GUIText))).text = " Eine lustige Fahrt! Do you suspect someone, Mr. Holmes?";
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
