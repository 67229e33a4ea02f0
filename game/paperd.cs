/*
 * Handles the player's trigger contacts in one level. Tagged colliders flip the two friend
 * objects, flash the miam and star objects, load other scenes, and step through dialogue lines
 * shown in a shared dialogue box. Update records a V release in vUp, and each OnTriggerStay call
 * uses it up to advance one line for the talker being touched, counted in conv. OnTriggerExit
 * hides the box and resets conv, so a conversation starts over after the player leaves. Main must
 * run before the first OnTriggerStay, because that method dereferences mus and only Main assigns
 * it.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class paperd : MonoBehaviour
{
    public GameObject GuiText;

    public GameObject dialogueBox;

    /// <summary>
    /// One line counter shared by every talker tag. It goes up once per consumed V release and
    /// drops to 0 when a sequence ends or any talker trigger is exited. Entering a second talker
    /// without exiting the first carries the count over.
    /// </summary>
    public int conv;

    public GameObject friendOne;

    public GameObject friendTwo;

    /// <summary>
    /// Only the blue_bloc branch reads this, and it needs the value 2, while the constructor sets
    /// 1.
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
    /// The exit coroutine hides the star only when this equals 2.
    /// </summary>
    public int exitStarState;

    /// <summary>
    /// Set to 2 when R is released on a blue_bloc while bouche is 2.
    /// </summary>
    public int blockPressed;

    /// <summary>
    /// OnTriggerStay reads its dont2 component on every call.
    /// </summary>
    private GameObject mus;

    /// <summary>
    /// A V release seen by Update, kept until a physics step in a talker zone reads it.
    /// </summary>
    private bool vUp;

    /// <summary>
    /// These defaults apply before Unity deserializes the component, so values saved for these
    /// public fields replace them.
    /// </summary>
    public paperd()
    {
        bouche = 1;
        exitStarState = 1;
        blockPressed = 1;
    }

    public virtual void Start()
    {
        audio.PlayOneShot(startSound);
    }

    public virtual void Update()
    {
        // GetKeyUp is true only during the frame of the release, and physics callbacks can run
        // zero or several times per frame, so the release is held here until a talker branch
        // clears it.
        if (Input.GetKeyUp("v"))
        {
            vUp = true;
        }
    }

    /// <summary>
    /// A second blue entry within a second starts an overlapping copy, and the earliest copy hides
    /// miam: entering at 0 s and at 0.5 s hides it at 1 s.
    /// </summary>
    public virtual System.Collections.IEnumerator attendre()
    {
        yield return new WaitForSeconds(1);
        miam.active = false;
    }

    public virtual void OnTriggerEnter(Collider objetInfo)
    {
        // Drops any V release made before entering, so a talker's first line needs a fresh release
        // inside its trigger.
        vUp = false;

        if (objetInfo.gameObject.tag == "blue")
        {
            miam.active = true;
            audio.PlayOneShot(kada);
            StartCoroutine_Auto(attendre());
        }

        if (objetInfo.gameObject.tag == "k1")
        {
            // Tags k1 to k4 each set one friend's x scale to a fixed size, negative for k1 and k3
            // and positive for k2 and k4, which mirrors the object horizontally and keeps y and z.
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
    /// Returning IEnumerator lets Unity run each stay call as a coroutine, and a new one starts on
    /// every physics step while contact lasts.
    /// </summary>
    public virtual System.Collections.IEnumerator OnTriggerStay(Collider objetInfo)
    {
        Component music = mus.GetComponent("dont2");

        // R is polled directly rather than through a flag, so it counts only if this call runs in
        // the frame of the release.
        if (objetInfo.gameObject.tag == "blue_bloc" && Input.GetKeyUp("r") && bouche == 2)
        {
            blockPressed = 2;
            star.active = true;
        }

        // The wait suspends only this call, so any checks below it run a second later. Each
        // physics step of contact starts another copy that shows the star again.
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
            // Sets the dont2 component's feary property by name through the Boo runtime, then
            // loads papere.
            RuntimeServices.SetProperty(music, "feary", true);
            Application.LoadLevel("papere");
        }

        if (objetInfo.gameObject.tag == "mort2")
        {
            Application.LoadLevel("paperd");
        }

        // Each talker branch clears vUp first, so one release advances exactly one line. Releases
        // one to three show the three lines, and the fourth hides the box and sets conv to 0, so a
        // fifth release starts over.
        if (objetInfo.gameObject.tag == "etoile" && vUp)
        {
            vUp = false;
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

        // The first release shows the line with bellySound, and the second hides the box and
        // resets conv.
        if (objetInfo.gameObject.tag == "etoile1b" && vUp)
        {
            vUp = false;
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
            if (vUp)
            {
                vUp = false;
                audio.PlayOneShot(cute);
                dialogueBox.active = true;
                GuiText.active = true;
                conv++;

                if (conv == 1)
                {
                    GuiText.GetComponent<GUIText>().text =
                        "Tïrtstï? Hum...";
                }

                if (conv == 2)
                {
                    GuiText.GetComponent<GUIText>().text =
                        "Shëë nëver viuw wynt'r!";
                }

                if (conv == 3)
                {
                    GuiText.GetComponent<GUIText>().text =
                        "Shëë iz cûryouz!";
                }

                if (conv == 4)
                {
                    dialogueBox.active = false;
                    GuiText.active = false;
                    conv = 0;
                    // Once these lines are through, contact with friendOne uses the etoile3 lines.
                    friendOne.tag = "etoile3";
                }
            }
        }

        // Releases one to four show the four lines, and the fifth closes the box.
        if (objetInfo.gameObject.tag == "etoile3" && vUp)
        {
            vUp = false;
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
    /// Leaving any talker hides the box and resets conv.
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

        // The star is shown on exit, and after a second it is hidden only if exitStarState is 2.
        // Otherwise it stays on.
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
    /// The only assignment of mus, which OnTriggerStay dereferences.
    /// </summary>
    public virtual void Main()
    {
        mus = GameObject.Find("mus");
    }
}
