/*
 * Drives the player's pickups, dialogues and pocket through trigger callbacks and key releases.
 * Update records V and E releases in flags, plays the jump sound and handles R. OnTriggerEnter
 * clears those flags, adds pickups to the ItemStats on item1, mirrors the two friend sprites and
 * shows short timed messages. OnTriggerStay uses the flags in star zones to advance the shared
 * conv counter that picks each dialogue line, and E there sets bouche to 2 so a later R can spawn
 * the friend. OnTriggerExit closes the dialogue and resets conv on leaving a star zone, and resets
 * nono on leaving a "nono" zone.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Player-side script: collects pickups into the ItemStats counters, flips friend sprites, runs
/// star dialogues and the pocket (bouche) state.
/// </summary>
public class paper : MonoBehaviour
{

    /// <summary>
    /// Set only by Main from the scene object named "item".
    /// </summary>
    private GameObject item1;
    /// <summary>
    /// With 1, R releases the friend from the pocket. With 2, which is set while inside a "nono"
    /// trigger and reset to 1 on leaving it, R plays the refusal dialogue instead.
    /// </summary>
    public int nono = 1;

    public GameObject GuiText;
    public GameObject DialogueBox;
    /// <summary>
    /// Step counter shared by every dialogue. Each V release in a star zone adds one. The closing
    /// step, leaving a star zone, E, R, or the end of ouioui puts it back to 0.
    /// </summary>
    public int conv;

    public GameObject Friend1;
    public GameObject Friend2;

    /// <summary>
    /// Pocket state: E in an "etoile" zone sets it to 2, and R with nono 1 sets it back to 1.
    /// </summary>
    public int bouche = 1;

    /// <summary>
    /// Prefabs spawned at the player's position and rotation: the friend on R, and the pollen and
    /// yellow rock effects on pickups.
    /// </summary>
    public Transform Friend1Prefab;
    public Transform pollen;
    public Transform pollen2;
    public Transform YellowRochePrefab;

    /// <summary>
    /// Each is shown briefly after eating: miam after a "blue" contact, miam2 after E or R; a
    /// coroutine hides each one a second later.
    /// </summary>
    public GameObject miam;
    public GameObject miam2;

    /// <summary>
    /// Turned on by a "blue" contact; nothing in this class turns it off.
    /// </summary>
    public GameObject star;

    public AudioClip cute;
    public AudioClip kada;
    public AudioClip ComClip;
    public AudioClip ComClip2;
    public AudioClip saut;
    public AudioClip pouf;
    public AudioClip pier;

    /// <summary>
    /// V and E releases seen by Update, each kept until a physics step in a star zone reads it.
    /// </summary>
    bool vUp, eUp;

    void Main()
    {
        // item1 must hold an ItemStats, because OnTriggerEnter reads it on every contact before
        // checking any tag.
        item1 = GameObject.Find("item");
    }

    void Start()
    {

        audio.PlayOneShot(ComClip);

    }

    /// <summary>
    /// Each "blue" contact starts its own timer, so an earlier timer can hide miam before a later
    /// contact's second is up.
    /// </summary>
    IEnumerator attendre()
    {
        yield return new WaitForSeconds(1);
        miam.active = false;
    }
    IEnumerator attendre2()
    {
        yield return new WaitForSeconds(1);
        miam2.active = false;
    }

    /// <summary>
    /// Shows the refusal line for three seconds. conv goes up by one and then back to 0, so a star
    /// dialogue in progress restarts from its first line.
    /// </summary>
    IEnumerator ouioui()
    {
        audio.PlayOneShot(cute);
        DialogueBox.active = true;
        GuiText.active = true;
        conv = conv + 1;
        GuiText.GetComponent<GUIText>().text = "HËY! Yoo cant exit mee yn të walll! ";
        yield return new WaitForSeconds(3);
        DialogueBox.active = false;
        GuiText.active = false;
        conv = 0;
    }

    void Update()
    {
        // Releases are latched here because OnTriggerStay runs on physics steps, which need not
        // line up with the frame where GetKeyUp is true. Each flag holds until a star zone reads
        // it or the next trigger entry clears it.
        if (Input.GetKeyUp("v")) vUp = true;
        if (Input.GetKeyUp("e")) eUp = true;

        if (Input.GetKeyUp("space"))
        {
            audio.PlayOneShot(saut);
        }

        // R does nothing unless bouche is 2; nono then picks between releasing the friend and the
        // refusal dialogue.
        if (Input.GetKeyUp("r") && bouche == 2)
        {
            if (nono == 1)
            {
                miam2.active = true;
                audio.PlayOneShot(kada);
                bouche = 1;
                // Releasing the friend also closes any open dialogue and resets conv, so the next
                // talk starts from step 1.
                Instantiate(Friend1Prefab, transform.position, transform.rotation);
                conv = 0;
                DialogueBox.active = false;
                GuiText.active = false;
                StartCoroutine(attendre2());
            }

            if (nono == 2)
            {

                StartCoroutine(ouioui());
            }
        }
    }

    IEnumerator OnTriggerEnter(Collider objetInfo)
    {
        // Entering any trigger drops releases made before it, so a V pressed elsewhere does not
        // advance a dialogue on arrival.
        vUp = eUp = false;

        if (objetInfo.gameObject.tag == "mort2")
            Application.LoadLevel("papera2");

        if (objetInfo.gameObject.tag == "nono")
            nono = 2;//non = FALSE

        // Runs for every trigger, so a missing "item" object or ItemStats breaks every pickup, not
        // just the counters.
        ItemStats items = item1.GetComponent<ItemStats>();

        // Adds 5 per yellow rock and destroys the rock, so each rock counts only once.
        if (objetInfo.gameObject.tag == "rochejaune")
        {
            items.rocheyellow = items.rocheyellow + 5;
            audio.PlayOneShot(pier);
            Instantiate(YellowRochePrefab, transform.position, transform.rotation);
            Destroy(objetInfo.gameObject);
        }


        // Orange flowers add one to pollenred and blue ones to pollenblue. Each spawns its pollen
        // effect at the player and is destroyed.
        if (objetInfo.gameObject.tag == "fleur_orange")
        {
            items.pollenred = items.pollenred + 1;
            audio.PlayOneShot(pouf);
            Instantiate(pollen, transform.position, transform.rotation);
            Destroy(objetInfo.gameObject);
        }
        if (objetInfo.gameObject.tag == "fleur_blue")
        {
            items.pollenblue = items.pollenblue + 1;
            audio.PlayOneShot(pouf);
            Instantiate(pollen2, transform.position, transform.rotation);
            Destroy(objetInfo.gameObject);
        }

        //RUE
        if (objetInfo.gameObject.tag == "k1")
        {
            // k1 and k2 set Friend1's x scale to the negative or positive fixed value, mirroring
            // the sprite while y and z keep their values. k3 and k4 do the same for Friend2.
            Vector3 scale = Friend1.transform.localScale;

            scale.x = -0.09200009f;
            Friend1.transform.localScale = scale;
        }

        if (objetInfo.gameObject.tag == "k2")
        {
            Vector3 scale = Friend1.transform.localScale;

            scale.x = 0.09200009f;

            Friend1.transform.localScale = scale;
        }

        if (objetInfo.gameObject.tag == "k3")
        {
            Vector3 scale = Friend2.transform.localScale;

            scale.x = -0.09200009f;

            Friend2.transform.localScale = scale;
        }

        if (objetInfo.gameObject.tag == "k4")
        {
            Vector3 scale = Friend2.transform.localScale;

            scale.x = 0.09200009f;
            Friend2.transform.localScale = scale;


        }
        //RUE
        if (objetInfo.gameObject.tag == "blue")
        {
            // The attendre coroutine hides miam after one second.
            miam.active = true;
            audio.PlayOneShot(kada);
            StartCoroutine(attendre());
            star.active = true;
        }

        // This is the only wait in OnTriggerEnter, so every earlier tag check has already run.
        // Hiding after two seconds also hides any star dialogue opened meanwhile, without
        // resetting conv.
        if (objetInfo.gameObject.tag == "herbdit")
        {
            DialogueBox.active = true;
            GuiText.active = true;
            GuiText.GetComponent<GUIText>().text = "HËY! I kant jump över grazz! Nö gentlmën!";
            yield return new WaitForSeconds(2);
            DialogueBox.active = false;
            GuiText.active = false;
        }
    }


    /// <summary>
    /// Runs every physics step while overlapping; each V or E release kept by Update is read by
    /// one step only.
    /// </summary>
    IEnumerator OnTriggerStay(Collider objetInfo)
    {
        // Repeats the enter check on each physics step inside the zone.
        if (objetInfo.gameObject.tag == "nono")
            nono = 2;//non = FALSE



        if (objetInfo.gameObject.tag == "a") //jauna
            Application.LoadLevel("paperb");

        //2eme
        if (objetInfo.gameObject.tag == "etoile1b")
        {
            // A two-step dialogue: the first V shows the line, and the second closes it and resets
            // conv to 0.
            if (vUp)
            {
                vUp = false;

                DialogueBox.active = true;
                audio.PlayOneShot(ComClip2);
                GuiText.active = true;
                conv = conv + 1;
                if (conv == 1)
                {
                    GuiText.GetComponent<GUIText>().text = "Nëvër gooo inn yoor pôckët aggaïn! Myy fooot inn myy nöse!";
                }
                if (conv == 2)
                {
                    DialogueBox.active = false;
                    GuiText.active = false;
                    conv = 0;
                }
            }
        }



        if (objetInfo.gameObject.tag == "etoile")
        {

            // E puts the star into the pocket. The star object is destroyed, bouche becomes 2, and
            // any open dialogue closes.
            if (eUp)
            {
                eUp = false;
                miam2.active = true;
                audio.PlayOneShot(kada);
                Destroy(objetInfo.gameObject);
                bouche = 2;
                conv = 0;
                DialogueBox.active = false;
                GuiText.active = false;
                // This pauses only this coroutine; miam2 is hidden one second later.
                yield return new WaitForSeconds(1);
                miam2.active = false;



            }

            // Each V release raises conv and shows the matching line. At 7 the box closes and conv
            // returns to 0, so the eighth release starts over at the greeting.
            if (vUp)
            {
                vUp = false;
                audio.PlayOneShot(cute);
                DialogueBox.active = true;
                GuiText.active = true;
                conv = conv + 1;
                if (conv == 1)
                {
                    GuiText.GetComponent<GUIText>().text = "Hello, Xöpy! Yo searck Tïrstï? Hummm... ";
                }
                if (conv == 2)
                {
                    GuiText.GetComponent<GUIText>().text = "Shee lozt aggaïnn? Hum... ";
                }
                if (conv == 2)
                {
                    GuiText.GetComponent<GUIText>().text = "Iff yo hav nëëd mee, kall mee!";
                }

                if (conv == 3)
                {
                    GuiText.GetComponent<GUIText>().text = "Yow want goz to the stawr? Yt's veri heïg?  ";
                }

                if (conv == 4)
                {
                    GuiText.GetComponent<GUIText>().text = "Yow ave ofk mind nëëd? K! Yoor pôckët yz smalll ôr large?  ";
                }
                if (conv == 5)
                {
                    GuiText.GetComponent<GUIText>().text = "Prezz E buttoon ank I ëntër inn yoor pôckët.  ";
                }
                if (conv == 6)
                {
                    GuiText.GetComponent<GUIText>().text = "Avfter, prezz R for exite mee. ";
                }
                if (conv == 7)
                {
                    DialogueBox.active = false;
                    GuiText.active = false;
                    conv = 0;
                }
            }
        }


        //2eme
        if (objetInfo.gameObject.tag == "etoile2")
        {
            // The second star's dialogue uses the same stepping: releases 1 to 5 each show a line,
            // and the sixth closes the box and resets conv.
            if (vUp)
            {
                vUp = false;
                audio.PlayOneShot(cute);
                DialogueBox.active = true;
                GuiText.active = true;
                conv = conv + 1;
                if (conv == 1)
                {
                    GuiText.GetComponent<GUIText>().text = "Shure, thë stawr mâke thë roadd.  ";
                }
                if (conv == 2)
                {
                    GuiText.GetComponent<GUIText>().text = "Butt, thë starw yz veri heïg. Yow kan't touch!";
                }
                if (conv == 3)
                {
                    GuiText.GetComponent<GUIText>().text = "Ank? Forgöt! Tïrtsï yz crayzy!";
                }
                if (conv == 4)
                {
                    GuiText.GetComponent<GUIText>().text = "Ö! I donth vorgët të plänt TADAM!";
                }
                if (conv == 5)
                {
                    GuiText.GetComponent<GUIText>().text = "For të starw!";
                }
                if (conv == 6)
                {
                    DialogueBox.active = false;
                    GuiText.active = false;
                    conv = 0;
                }
            }
        }
    }

    void OnTriggerExit(Collider objetInfo)
    {
        // Leaving any star zone, etoile3 included, hides the dialogue and resets conv, so
        // re-entering starts from the first line.
        if (objetInfo.gameObject.tag == "etoile")
        {
            DialogueBox.active = false;
            GuiText.active = false;

            conv = 0;

        }
        if (objetInfo.gameObject.tag == "etoile1b")
        {
            DialogueBox.active = false;
            GuiText.active = false;
            conv = 0;
        }
        if (objetInfo.gameObject.tag == "etoile2")
        {
            DialogueBox.active = false;
            GuiText.active = false;
            conv = 0;
        }
        if (objetInfo.gameObject.tag == "etoile3")
        {
            DialogueBox.active = false;
            GuiText.active = false;
            conv = 0;
        }
        // Leaving the zone lets R release the friend again.
        if (objetInfo.gameObject.tag == "nono")
            nono = 1;


    }
}
