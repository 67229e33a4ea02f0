/*
 * Handles the player's trigger contacts in a level that ends in a lettered choice. Tagged
 * colliders flip the friend objects, flash miam and star, load paperg or paperd2, and page through
 * dialogue held in one shared box with one counter, conv. The etoile2 talker lists options
 * labelled A to E and G, and Update listens for those same letters on every frame. All of them
 * except E load paperd2, while E sets blockPressed to 2, closes the dialogue and retags friendTwo
 * as etoile. Once blockPressed is 2, Update turns the star on every frame. Main must run before
 * the first stay call, since only it assigns mus.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class paperf : MonoBehaviour
{
    public GameObject GuiText;

    public GameObject dialogueBox;

    /// <summary>
    /// Shared by all talker branches and reset to 0 when a sequence ends, when any talker trigger
    /// is exited, and when E is pressed.
    /// </summary>
    public int conv;

    public GameObject friendOne;

    public GameObject friendTwo;

    public int bouche;

    public Transform friendOneAnchor;

    public GameObject miam;

    public GameObject star;

    public AudioClip cute;

    public AudioClip kada;

    public AudioClip startSound;

    public AudioClip bellySound;

    public int starFlag;

    public int exitStarState;

    /// <summary>
    /// Only the E key in Update sets this to 2. At 2, the star is forced on each frame.
    /// </summary>
    public int blockPressed;

    private GameObject mus;

    /// <summary>
    /// Saved values for these public fields replace these defaults when Unity deserializes the
    /// component.
    /// </summary>
    public paperf()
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
    /// Hides miam one second after a blue entry, and overlapping entries each start their own copy.
    /// </summary>
    public virtual System.Collections.IEnumerator attendre()
    {
        yield return new WaitForSeconds(1);
        miam.active = false;
    }

    public virtual void Update()
    {
        // This is checked before the key tests, so after E the star comes on in the next frame.
        // From then on, any stay or exit coroutine that hides it is undone a frame later.
        if (blockPressed == 2)
        {
            star.active = true;
        }

        // The letter keys have no trigger or dialogue condition, so a choice is taken at any time
        // in the scene, even before the etoile2 lines have been shown.
        if (Input.GetKeyUp("a"))
        {
            Application.LoadLevel("paperd2");
        }

        if (Input.GetKeyUp("b"))
        {
            Application.LoadLevel("paperd2");
        }

        if (Input.GetKeyUp("c"))
        {
            Application.LoadLevel("paperd2");
        }

        if (Input.GetKeyUp("d"))
        {
            Application.LoadLevel("paperd2");
        }

        // Closing the box and zeroing conv here means friendTwo's etoile lines start from their
        // first entry.
        if (Input.GetKeyUp("e"))
        {
            blockPressed = 2;
            dialogueBox.active = false;
            GuiText.active = false;
            conv = 0;
            // OnTriggerExit also handles etoile, so leaving the retagged friendTwo still resets
            // the dialogue.
            friendTwo.tag = "etoile";
        }

        if (Input.GetKeyUp("g"))
        {
            Application.LoadLevel("paperd2");
        }
    }

    public virtual void OnTriggerEnter(Collider objetInfo)
    {
        if (objetInfo.gameObject.tag == "blue")
        {
            miam.active = true;
            audio.PlayOneShot(kada);
            StartCoroutine_Auto(attendre());
        }

        // k1 and k3 give a negative x scale and k2 and k4 a positive one, mirroring that friend
        // horizontally and keeping y and z.
        if (objetInfo.gameObject.tag == "k1")
        {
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
    /// Unity runs each stay call as its own coroutine, started on every physics step of contact.
    /// </summary>
    public virtual System.Collections.IEnumerator OnTriggerStay(Collider objetInfo)
    {
        // Dereferences mus, so Main must already have run.
        Component music = mus.GetComponent("dont2");

        // The wait delays only the checks after it in this call. Each physics step starts another
        // copy that shows the star again.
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

        // Reaching an a trigger loads paperg, unlike the letter keys in Update, which load
        // paperd2.
        if (objetInfo.gameObject.tag == "a")
        {
            Application.LoadLevel("paperg");
        }

        if (objetInfo.gameObject.tag == "mort2")
        {
            Application.LoadLevel("paperd2");
        }

        // friendTwo carries this tag after E is pressed. Releases one to three show three lines,
        // and the fourth closes the box and zeroes conv.
        if (objetInfo.gameObject.tag == "etoile" && Input.GetKeyUp("v"))
        {
            audio.PlayOneShot(cute);
            dialogueBox.active = true;
            GuiText.active = true;
            conv++;

            if (conv == 1)
            {
                GuiText.GetComponent<GUIText>().text =
                    "HOWW?!! Yoo 'now? ";
            }

            if (conv == 2)
            {
                GuiText.GetComponent<GUIText>().text =
                    "I lyk elefant bekauze...";
            }

            if (conv == 3)
            {
                GuiText.GetComponent<GUIText>().text =
                    "I lyk elefant wite... AZ znow!";
            }

            if (conv == 4)
            {
                dialogueBox.active = false;
                GuiText.active = false;
                conv = 0;
            }
        }

        // The first release shows the line with bellySound, and the second closes the box.
        if (objetInfo.gameObject.tag == "etoile1b" && Input.GetKeyUp("v"))
        {
            dialogueBox.active = true;
            audio.PlayOneShot(bellySound);
            GuiText.active = true;
            conv++;

            if (conv == 1)
            {
                GuiText.GetComponent<GUIText>().text =
                    "K! Yoo jumb onn myy heead!";
            }

            if (conv == 2)
            {
                dialogueBox.active = false;
                GuiText.active = false;
                conv = 0;
            }
        }

        // This is the longest sequence: releases one to nine show nine lines, and the tenth closes
        // the box. The sixth and seventh lines list the lettered options that Update acts on.
        if (objetInfo.gameObject.tag == "etoile2" && Input.GetKeyUp("v"))
        {
            audio.PlayOneShot(cute);
            dialogueBox.active = true;
            GuiText.active = true;
            conv++;

            if (conv == 1)
            {
                GuiText.GetComponent<GUIText>().text =
                    "ahahah! I hav th' pow'r !";
            }

            if (conv == 2)
            {
                GuiText.GetComponent<GUIText>().text =
                    "I kan makke â stawr... buut...";
            }

            if (conv == 3)
            {
                GuiText.GetComponent<GUIText>().text =
                    "Yoo, kan yoo responze mee?";
            }

            if (conv == 4)
            {
                GuiText.GetComponent<GUIText>().text =
                    "Prezz th' göödd LITTER!";
            }

            if (conv == 5)
            {
                GuiText.GetComponent<GUIText>().text =
                    "Myy énimal favorit' yt'z :";
            }

            if (conv == 6)
            {
                GuiText.GetComponent<GUIText>().text =
                    "A- Tyger, B- Tortul, C-Coala";
            }

            if (conv == 7)
            {
                GuiText.GetComponent<GUIText>().text =
                    "D- Fwirt, E-Elefant, G-Mee";
            }

            if (conv == 8)
            {
                GuiText.GetComponent<GUIText>().text =
                    "I dicede ov the kestion!  ";
            }

            if (conv == 9)
            {
                GuiText.GetComponent<GUIText>().text =
                    "I iz th' KYNGG!  ";
            }

            if (conv == 10)
            {
                dialogueBox.active = false;
                GuiText.active = false;
                conv = 0;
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
                    "Yo ZTOP imitäth MEEE!!!";
            }

            if (conv == 2)
            {
                GuiText.GetComponent<GUIText>().text =
                    "I dönt lyk thë PARRAKIT!  ";
            }

            if (conv == 3)
            {
                GuiText.GetComponent<GUIText>().text =
                    "ZTOP! Goö oüt onn myy lïne! ";
            }

            if (conv == 4)
            {
                GuiText.GetComponent<GUIText>().text =
                    "AGRRRR!!!! ";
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
    /// Leaving any talker hides the box and zeroes conv, so the next visit begins at line one.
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

        // The star is shown on exit and hidden after a second only if exitStarState is 2. Once
        // blockPressed is 2, Update turns it back on anyway.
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
    /// The only assignment of mus, which every OnTriggerStay call dereferences.
    /// </summary>
    public virtual void Main()
    {
        mus = GameObject.Find("mus");
    }
}
