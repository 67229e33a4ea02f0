using System;
using System.Collections.Generic;
using UnityEngine;
[Serializable]
public class FadeScreenToLevelTen : MonoBehaviour
{
    public Texture2D fadeOutTexture;
    public float fadeSpeed = 0.3f;
    public int drawDepth = -1000;
    private float alpha = 1.0f;
    private int fadeDir = -1;
    public virtual void OnGUI()
    {
        // OnGUI can run several times per frame (once per GUI event), and alpha steps on every
        // call. At fadeSpeed 0.3 with one call per frame, alpha goes from 1 to 0 in about 3.3
        // seconds.
        alpha += fadeDir * fadeSpeed * Time.deltaTime;
        // Clamping keeps alpha in 0..1 so the sum cannot drift once the fade ends. At 0 the
        // texture is still drawn, but it is fully transparent.
        alpha = Mathf.Clamp01(alpha);
        Color tint = GUI.color;
        tint.a = alpha;
        // GUI.color is shared GUI state, so this tint also applies to any later GUI drawing in
        // this call.
        GUI.color = tint;
        // A lower depth draws on top of GUI scripts with a higher depth, so -1000 keeps the
        // overlay above them.
        GUI.depth = drawDepth;
        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), fadeOutTexture);
    }
    public virtual void fadeIn() => fadeDir = -1;
    public virtual void fadeOut() => fadeDir = 1;
    public virtual void Start()
    {
        // The scene starts fully covered and then fades in. This does not depend on the field
        // initialiser.
        alpha = 1;
        fadeIn();
    }
    /// <summary>
    /// Only a collider tagged "aviron" entering this trigger changes the level. Other tags are
    /// ignored.
    /// </summary>
    public virtual void OnTriggerEnter(Collider objetInfo)
    {
        if (objetInfo.gameObject.tag == "aviron") Application.LoadLevel("ddd10");
    }
    public virtual void Update()
    {
        // Escape toggles the cursor lock.
        if (Input.GetKeyDown(KeyCode.Escape)) Screen.lockCursor = !Screen.lockCursor;
        // Holding the left button relocks the cursor every frame, so an Escape unlock lasts only
        // until the next click.
        if (Input.GetMouseButton(0)) Screen.lockCursor = true;
    }
}
[Serializable]
public class FadeScreenToLevelEight : MonoBehaviour
{
    public Texture2D fadeOutTexture;
    public float fadeSpeed = 0.3f;
    public int drawDepth = -1000;
    private float alpha = 1.0f;
    private int fadeDir = -1;
    public virtual void OnGUI()
    {
        // OnGUI can run several times per frame, and alpha steps on every call. At fadeSpeed 0.3
        // with one call per frame, a full fade-in takes about 3.3 seconds.
        alpha += fadeDir * fadeSpeed * Time.deltaTime;
        alpha = Mathf.Clamp01(alpha);
        Color tint = GUI.color;
        tint.a = alpha;
        GUI.color = tint;
        GUI.depth = drawDepth;
        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), fadeOutTexture);
    }
    public virtual void fadeIn() => fadeDir = -1;
    public virtual void fadeOut() => fadeDir = 1;
    public virtual void Start()
    {
        // Starts covered and fades in.
        alpha = 1;
        fadeIn();
    }
    public virtual void OnTriggerEnter(Collider objetInfo)
    {
        // Only a collider tagged "aviron" sends the player to "ddd8".
        if (objetInfo.gameObject.tag == "aviron") Application.LoadLevel("ddd8");
    }
    public virtual void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape)) Screen.lockCursor = !Screen.lockCursor;
        // A held left button relocks the cursor every frame.
        if (Input.GetMouseButton(0)) Screen.lockCursor = true;
    }
}
[Serializable]
public class DeathZone : MonoBehaviour
{
    /// <summary>
    /// OnTriggerStay fires on every physics step while the tagged object stays inside, so the load
    /// can be requested more than once before it happens.
    /// </summary>
    public virtual void OnTriggerStay(Collider objetInfo)
    {
        if (objetInfo.gameObject.tag == "mort2") Application.LoadLevel("trainA");
    }
}
[Serializable]
public class destoyy : MonoBehaviour
{
    public bool feary = false;
    /// <summary>
    /// The coroutine must start in Awake so the two-second delay counts from when the object is
    /// created.
    /// </summary>
    public virtual void Awake() => StartCoroutine_Auto(ArmAfterDelay());
    public virtual System.Collections.IEnumerator ArmAfterDelay()
    {
        yield return new WaitForSeconds(2);
        // Once this is set, the next Update destroys the object. The object lives about two
        // seconds.
        feary = true;
    }
    public virtual void Update()
    {
        // DestroyImmediate removes the object at once, not at the end of the frame.
        if (feary) DestroyImmediate(gameObject);
    }
}
[Serializable]
public class dia_alle : MonoBehaviour
{
    public GameObject GuiText;
    public GameObject dia;
    public AudioClip hum;
    public int conv;
    /// <summary>
    /// 1 while a numbered answer is on screen. The number keys in Update act only then.
    /// </summary>
    public int AwaitingChoice = 0;
    /// <summary>
    /// rendu picks the conversation branch. Answering in branch 1 moves it to 2, and answering in
    /// branch 2 moves it to 3.
    /// </summary>
    public int rendu = 0;
    public virtual void Update()
    {
        // GetKey also fires while a key is held, not only on the press.
        if (rendu == 0 && AwaitingChoice == 1)
        {
            if (Input.GetKey(KeyCode.Alpha1)) Application.LoadLevel("trainC");
            if (Input.GetKey(KeyCode.Alpha2)) Application.LoadLevel("trainA");
        }
        if (rendu == 1 && AwaitingChoice == 1)
        {
            if (Input.GetKey(KeyCode.Alpha1))
            {
                dia.active = false;
                GuiText.active = false;
                conv = 0;
                // Clearing AwaitingChoice here stops the rendu == 2 block below from reading the
                // same keypress in this frame after rendu becomes 2.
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
                // Clearing AwaitingChoice here stops the rendu == 2 block from taking another
                // answer now that rendu is 3.
                rendu = 3;
            }
            if (Input.GetKey(KeyCode.Alpha1)) Application.LoadLevel("trainA");
        }
        // Every arrow key closes the dialogue and resets conv and AwaitingChoice. rendu is kept,
        // so the next click restarts the current branch.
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
        // conv is incremented before the checks, so the first click shows line 1. A click past the
        // last line closes the dialogue.
        conv += 1;
        if (rendu == 0)
        {
            if (conv == 1)
            {
                ((UnityEngine.GUIText) GuiText.GetComponent(typeof(GUIText))).text =
                    "204? Natürlich!We are together! ";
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
                // From here the number keys in Update take the answer. Another click instead
                // reaches conv 5 and closes without answering.
                AwaitingChoice = 1;
            }
            // Closing resets conv to 0, so the next click starts this branch over.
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
                // The question for this answer is in the line before it.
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
        if (rendu == 2)
        {
            if (conv == 1)
            {
                ((UnityEngine.GUIText) GuiText.GetComponent(typeof(GUIText))).text = "Is what you heard a woman screaming? 1-Yes 2-No";
                // This branch asks at once on the first click. A second click closes it with no
                // answer.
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
            // The second click in this branch loads "trainD" directly, with no answer.
            if (conv == 2) Application.LoadLevel("trainD");
        }
        if (rendu == 4)
        {
            if (conv == 1) ((UnityEngine.GUIText) GuiText.GetComponent(typeof(GUIText))).text = "You are returned complete your coffee? ";
            if (conv == 2) ((UnityEngine.GUIText) GuiText.GetComponent(typeof(GUIText))).text = " Oh! So the time has stopped.";
            if (conv == 3) ((UnityEngine.GUIText) GuiText.GetComponent(typeof(GUIText))).text = " A woman is mysteriously lost umbrella?";
            if (conv == 4) ((UnityEngine.GUIText) GuiText.GetComponent(typeof(GUIText))).text = " Eine lustige Fahrt! Do you suspect someone, Mr. Holmes?";
            // Only the dialogue closes here. rendu stays at 4.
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
[Serializable]
public class dia_am : MonoBehaviour
{
    public GameObject GuiText;
    public GameObject dia;
    public int rendu = 0;
    public int conv;
    public virtual void Update()
    {
        // All four arrow keys close the dialogue and reset conv. rendu is left as it is.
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
        // conv counts clicks since the dialogue last closed. Each value shows one line.
        conv += 1;
        if (rendu == 0)
        {
            if (conv == 1)
                ((UnityEngine.GUIText) GuiText.GetComponent(typeof(GUIText))).text =
                    "Tere ... Otsin 204? Hum...  Looking for 204? 202 is here! ";
            // The click after the last line hides the dialogue and resets conv for a fresh start.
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
                    "Ma tulen hilja minu Kohtumispunkt! ";
            if (conv == 2)
                ((UnityEngine.GUIText) GuiText.GetComponent(typeof(GUIText))).text =
                    "I lost my umbrella too. I just slept a little. ";
            if (conv == 3)
            {
                dia.active = false;
                GuiText.active = false;
                conv = 0;
            }
        }
    }
}
[Serializable]
public class dia_cloc : MonoBehaviour
{
    public GameObject GuiText;
    public GameObject dia;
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
        // conv starts at 0 and the first click makes it 1.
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
[Serializable]
public class dia_fran : MonoBehaviour
{
    public GameObject GuiText;
    public GameObject dia;
    public int rendu = 0;
    public int AwaitingChoice = 0;
    public int conv;
    public virtual void Update()
    {
        // While AwaitingChoice is 1, key 1 loads "trainFi" and key 2 loads "trainA". Either key
        // also fires while held.
        if (AwaitingChoice == 1)
        {
            if (Input.GetKey(KeyCode.Alpha1)) Application.LoadLevel("trainFi");
            if (Input.GetKey(KeyCode.Alpha2)) Application.LoadLevel("trainA");
        }
        // Every arrow key closes the dialogue and clears any pending answer.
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
            if (conv == 4)
            {
                ((UnityEngine.GUIText) GuiText.GetComponent(typeof(GUIText))).text = "1-Yes 2-No ";
                // Only branch 3 asks a question, so the number keys matter only after this line.
                AwaitingChoice = 1;
            }
            // A click past the question closes it and clears the pending answer.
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
[Serializable]
public class dia_francaise : MonoBehaviour
{
    public GameObject GuiText;
    public GameObject dia;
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
        // The click is counted before the checks. A count past the last line of the branch closes
        // the dialogue.
        conv += 1;
        if (rendu == 0)
        {
            if (conv == 1)
                ((UnityEngine.GUIText) GuiText.GetComponent(typeof(GUIText))).text =
                    "Je ne sais pas! Je suis française!";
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
                    "We have... dodo? sleep little bit?";
            if (conv == 2)
                ((UnityEngine.GUIText) GuiText.GetComponent(typeof(GUIText))).text =
                    "And, wake up, and I lost my umbrella.";
            if (conv == 3)
                ((UnityEngine.GUIText) GuiText.GetComponent(typeof(GUIText))).text =
                    "My husband does not understand how it happened.";
            if (conv == 4)
            {
                dia.active = false;
                GuiText.active = false;
                conv = 0;
            }
        }
        if (rendu == 2)
        {
            if (conv == 1)
                ((UnityEngine.GUIText) GuiText.GetComponent(typeof(GUIText))).text =
                    "Une clée?";
            if (conv == 2)
                ((UnityEngine.GUIText) GuiText.GetComponent(typeof(GUIText))).text =
                    "A Key?";
            if (conv == 3) ((UnityEngine.GUIText) GuiText.GetComponent(typeof(GUIText))).text = "...";
            if (conv == 4)
            {
                dia.active = false;
                GuiText.active = false;
                conv = 0;
            }
        }
        if (rendu == 3)
        {
            if (conv == 1)
                ((UnityEngine.GUIText) GuiText.GetComponent(typeof(GUIText))).text =
                    "WOW!!!!";
            if (conv == 2)
                ((UnityEngine.GUIText) GuiText.GetComponent(typeof(GUIText))).text =
                    "This case is strange!";
            if (conv == 3) ((UnityEngine.GUIText) GuiText.GetComponent(typeof(GUIText))).text = "...";
            if (conv == 4)
            {
                dia.active = false;
                GuiText.active = false;
                conv = 0;
            }
        }
    }
}
[Serializable]
public class dia_key : MonoBehaviour
{
    /// <summary>
    /// Any click on this object loads "trainE". There is no dialogue step first.
    /// </summary>
    public virtual void OnMouseUp() => Application.LoadLevel("trainE");
}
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
        // This class has no branches. The same lines play on every visit.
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
        // One line, then the next click closes it.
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
[Serializable]
public class dia_vafran : MonoBehaviour
{
    public GameObject GuiText;
    public GameObject dia;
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
        // conv advances once per click. Arrow keys in Update reset it to 0.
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
        // In branch 2 every click loads "trainF", whatever the value of conv.
        if (rendu == 2)
            Application.LoadLevel("trainF");
    }
}
[Serializable]
public class diamantScript : MonoBehaviour
{
    /// <summary>
    /// The static count is shared by all instances and outlives scene loads. Because Start sets it
    /// to 0, every scene holding this script starts the count over.
    /// </summary>
    [NonSerialized]
    public static int diamants;
    public Texture2D dia0;
    public Texture2D dia1;
    public Texture2D dia2;
    public Texture2D dia3;
    public Texture2D dia4;
    public Texture2D dia5;
    public Texture2D dia6;
    public Texture2D dia7;
    public Texture2D dia8;
    public Texture2D dia9;
    public virtual void Start()
    {
        // The display stays hidden until the count first reaches 1. Only that value turns it on.
        GetComponent<GUITexture>().enabled = false;
        diamants = 0;
    }
    public virtual void Update()
    {
        // A count of 9 or more shows dia9. Zero and negative counts show dia0.
        if (diamants == 1)
        {
            GetComponent<GUITexture>().texture = dia1;
            GetComponent<GUITexture>().enabled = true;
        }
        else if (diamants == 2) GetComponent<GUITexture>().texture = dia2;
        else if (diamants == 3) GetComponent<GUITexture>().texture = dia3;
        else if (diamants == 4) GetComponent<GUITexture>().texture = dia4;
        else if (diamants == 5) GetComponent<GUITexture>().texture = dia5;
        else if (diamants == 6) GetComponent<GUITexture>().texture = dia6;
        else if (diamants == 7) GetComponent<GUITexture>().texture = dia7;
        else if (diamants == 8) GetComponent<GUITexture>().texture = dia8;
        else if (diamants >= 9) GetComponent<GUITexture>().texture = dia9;
        else GetComponent<GUITexture>().texture = dia0;
    }
}
[Serializable]
public class dont2 : MonoBehaviour
{
    public bool feary = false;
    /// <summary>
    /// The object survives scene loads until feary is set true.
    /// </summary>
    public virtual void Awake() => DontDestroyOnLoad(transform.gameObject);
    public virtual void Update()
    {
        // Once feary is true, the object is removed on the next Update, even though it survives
        // scene loads.
        if (feary) DestroyImmediate(gameObject);
    }
}
[Serializable]
public class dontt : MonoBehaviour
{
    /// <summary>
    /// The object is kept across scene loads, so loading its scene again adds another copy.
    /// </summary>
    public virtual void Awake() => DontDestroyOnLoad(transform.gameObject);
}
[Serializable]
public class earth : MonoBehaviour
{
    public Texture2D fadeOutTexture;
    public float fadeSpeed = 0.3f;
    public int drawDepth = -1000;
    private float alpha = 1.0f;
    private int fadeDir = -1;
    public virtual void OnGUI()
    {
        // OnGUI can run several times per frame, and alpha steps on every call.
        alpha += fadeDir * fadeSpeed * Time.deltaTime;
        alpha = Mathf.Clamp01(alpha);
        Color tint = GUI.color;
        tint.a = alpha;
        GUI.color = tint;
        GUI.depth = drawDepth;
        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), fadeOutTexture);
    }
    public virtual void fadeIn() => fadeDir = -1;
    public virtual void fadeOut() => fadeDir = 1;
    public virtual void Start()
    {
        // Starts covered and fades in.
        alpha = 1;
        fadeIn();
    }
    public virtual void OnTriggerEnter(Collider objetInfo)
    {
        // Only a collider tagged "aviron" loads "moon1".
        if (objetInfo.gameObject.tag == "aviron") Application.LoadLevel("moon1");
    }
    public virtual void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape)) Screen.lockCursor = !Screen.lockCursor;
        // A held left button relocks the cursor every frame.
        if (Input.GetMouseButton(0)) Screen.lockCursor = true;
    }
}
