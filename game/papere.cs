/*
 * Handles the player's trigger contacts in a level with the same layout as paperd. Tagged
 * colliders flip the two friend objects, flash miam and star, load paperf or paperd2, and page
 * through dialogue lines in a shared box. Talker branches poll Input.GetKeyUp("v") directly inside
 * OnTriggerStay, so a line advances only when a stay call runs during the frame of the V release.
 * All talkers share the counter conv, which is reset to 0 by each sequence's last step and by
 * OnTriggerExit. Main has to run before the first stay call, since only it assigns mus.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class papere : MonoBehaviour
{
    public GameObject GuiText;

    public GameObject dialogueBox;

    /// <summary>
    /// Shared by all talker branches. It advances one per V release seen in a stay call and returns
    /// to 0 at the end of a sequence or on leaving any talker trigger.
    /// </summary>
    public int conv;

    public GameObject friendOne;

    public GameObject friendTwo;

    /// <summary>
    /// Only the blue_bloc branch needs this to be 2, and the constructor starts it at 1.
    /// </summary>
    public int bouche;

    public Transform friendOneAnchor;

    public GameObject miam;

    public GameObject star;

    public AudioClip cute;

    public AudioClip kada;

    public AudioClip startSound;

    public AudioClip bellySound;

    public int starFlag;

    /// <summary>
    /// The exit coroutine hides the star only at the value 2.
    /// </summary>
    public int exitStarState;

    public int blockPressed;

    private GameObject mus;

    /// <summary>
    /// Unity deserialization overwrites these defaults with any saved values for the public fields.
    /// </summary>
    public papere()
    {
        bouche = 1;
        exitStarState = 1;
        blockPressed = 1;
    }

    public virtual void Start()
    {
        audio.PlayOneShot(startSound);
    }

    /// <summary>
    /// Hides miam one second after a blue entry. Overlapping entries start overlapping copies, so
    /// the first copy to finish hides it.
    /// </summary>
    public virtual System.Collections.IEnumerator attendre()
    {
        yield return new WaitForSeconds(1);
        miam.active = false;
    }

    public virtual void OnTriggerEnter(Collider objetInfo)
    {
        if (objetInfo.gameObject.tag == "blue")
        {
            miam.active = true;
            audio.PlayOneShot(kada);
            StartCoroutine_Auto(attendre());
        }

        if (objetInfo.gameObject.tag == "k1")
        {
            // k1 and k3 give a negative x scale and k2 and k4 a positive one, mirroring that
            // friend horizontally and keeping y and z.
            friendOne.transform.localScale = new Vector3(
                x: -0.09200009F,
                y: friendOne.transform.localScale.y,
                z: friendOne.transform.localScale.z
            );
        }

        if (objetInfo.gameObject.tag == "k2")
        {
            friendOne.transform.localScale = new Vector3(
                x: 0.09200009F,
                y: friendOne.transform.localScale.y,
                z: friendOne.transform.localScale.z
            );
        }

        if (objetInfo.gameObject.tag == "k3")
        {
            friendTwo.transform.localScale = new Vector3(
                x: -0.09200009F,
                y: friendTwo.transform.localScale.y,
                z: friendTwo.transform.localScale.z
            );
        }

        if (objetInfo.gameObject.tag == "k4")
        {
            friendTwo.transform.localScale = new Vector3(
                x: 0.09200009F,
                y: friendTwo.transform.localScale.y,
                z: friendTwo.transform.localScale.z
            );
        }
    }

    /// <summary>
    /// Runs as a coroutine per physics step of contact, so a wait in one branch delays only the
    /// checks after it in that same call.
    /// </summary>
    public virtual System.Collections.IEnumerator OnTriggerStay(Collider objetInfo)
    {
        // Dereferences mus, so Main must already have run.
        Component music = mus.GetComponent("dont2");

        // R counts only if this stay call runs in the frame of the release.
        if (objetInfo.gameObject.tag == "blue_bloc" && Input.GetKeyUp("r") && bouche == 2)
        {
            blockPressed = 2;
            star.active = true;
        }

        // The star is shown now and hidden a second later, but later stay calls keep re-showing it
        // while contact lasts.
        if (objetInfo.gameObject.tag == "blue")
        {
            star.active = true;
            yield return new WaitForSeconds(1);
            starFlag = 1;

            if (starFlag == 1)
            {
                star.active = false;
            }
        }

        if (objetInfo.gameObject.tag == "a")
        {
            Application.LoadLevel("paperf");
        }

        if (objetInfo.gameObject.tag == "mort2")
        {
            // Reaching mort2 loads paperd2, not this level.
            Application.LoadLevel("paperd2");
        }

        // Releases one to three show the three lines, and the fourth closes the box and sets conv
        // to 0, so a fifth release starts over.
        if (objetInfo.gameObject.tag == "etoile" && Input.GetKeyUp("v"))
        {
            audio.PlayOneShot(cute);
            dialogueBox.active = true;
            GuiText.active = true;
            conv++;

            if (conv == 1)
            {
                GuiText.GetComponent<GUIText>().text =
                    "Hello, Xöpy! Tïrtsï, yo sai? ";
            }

            if (conv == 2)
            {
                GuiText.GetComponent<GUIText>().text =
                    "Hum... Zorri! ";
            }

            if (conv == 3)
            {
                GuiText.GetComponent<GUIText>().text =
                    "Iff yo hav nëëd mee, kall mee!";
            }

            if (conv == 4)
            {
                dialogueBox.active = false;
                GuiText.active = false;
                conv = 0;
            }
        }

        // The first release shows one line with bellySound, and the second closes the box.
        if (objetInfo.gameObject.tag == "etoile1b" && Input.GetKeyUp("v"))
        {
            dialogueBox.active = true;
            audio.PlayOneShot(bellySound);
            GuiText.active = true;
            conv++;

            if (conv == 1)
            {
                GuiText.GetComponent<GUIText>().text =
                    "HAAAA! Myy eyyë önn myy stomac!";
            }

            if (conv == 2)
            {
                dialogueBox.active = false;
                GuiText.active = false;
                conv = 0;
            }
        }

        if (objetInfo.gameObject.tag == "etoile2")
        {
            // Runs on every stay call in this trigger, before and regardless of any V release.
            // From then on, checks that read friendOne's tag, including the exit reset, match
            // etoile3 rather than etoile2.
            friendOne.tag = "etoile3";

            if (Input.GetKeyUp("v"))
            {
                audio.PlayOneShot(cute);
                dialogueBox.active = true;
                GuiText.active = true;
                conv++;

                if (conv == 1)
                {
                    GuiText.GetComponent<GUIText>().text =
                        "LISEN! I 'now th' littl jookeer!";
                }

                if (conv == 2)
                {
                    GuiText.GetComponent<GUIText>().text =
                        "Hee kestion yoo, ank th' awsiir :";
                }

                if (conv == 3)
                {
                    GuiText.GetComponent<GUIText>().text =
                        "ELEFANT... Dont vorget!";
                }

                if (conv == 4)
                {
                    dialogueBox.active = false;
                    GuiText.active = false;
                    conv = 0;
                }
            }
        }

        // Releases one to four show the four lines, and the fifth closes the box and resets conv.
        if (objetInfo.gameObject.tag == "etoile3" && Input.GetKeyUp("v"))
        {
            audio.PlayOneShot(cute);
            dialogueBox.active = true;
            GuiText.active = true;
            conv++;

            if (conv == 1)
            {
                GuiText.GetComponent<GUIText>().text =
                    "Find yoor ROAD! ";
            }

            if (conv == 2)
            {
                GuiText.GetComponent<GUIText>().text =
                    "HIRE, yt'z myy roadd!";
            }

            if (conv == 3)
            {
                GuiText.GetComponent<GUIText>().text =
                    "ZTOP! Goö oüt onn myy lïne! ";
            }

            if (conv == 4)
            {
                GuiText.GetComponent<GUIText>().text =
                    "AGRRRR!!!! *()&)*&*(&#$*&";
            }

            if (conv == 5)
            {
                dialogueBox.active = false;
                GuiText.active = false;
                conv = 0;
            }
        }
    }

    /// <summary>
    /// Each talker tag hides the box and zeroes conv on exit, so the next visit begins at line one.
    /// </summary>
    public virtual System.Collections.IEnumerator OnTriggerExit(Collider objetInfo)
    {
        if (objetInfo.gameObject.tag == "etoile")
        {
            dialogueBox.active = false;
            GuiText.active = false;
            conv = 0;
        }

        if (objetInfo.gameObject.tag == "etoile1b")
        {
            dialogueBox.active = false;
            GuiText.active = false;
            conv = 0;
        }

        if (objetInfo.gameObject.tag == "etoile2")
        {
            dialogueBox.active = false;
            GuiText.active = false;
            conv = 0;
        }

        if (objetInfo.gameObject.tag == "etoile3")
        {
            dialogueBox.active = false;
            GuiText.active = false;
            conv = 0;
        }

        // After a second the star is hidden only if exitStarState is 2. With the constructor value
        // of 1 it stays on.
        if (objetInfo.gameObject.tag == "blue")
        {
            star.active = true;
            yield return new WaitForSeconds(1);
            starFlag = 1;

            if (starFlag == 1 && exitStarState == 2)
            {
                star.active = false;
            }
        }
    }

    /// <summary>
    /// The only assignment of mus, needed by every OnTriggerStay call.
    /// </summary>
    public virtual void Main()
    {
        mus = GameObject.Find("mus");
    }
}
