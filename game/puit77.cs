/*
 * Shows village dialogue lines as this object enters tagged trigger zones and hides them as it
 * leaves. Entering a k, cil or etoile zone that has a line turns on DialogueBox and menu and
 * writes that zone's line into DialogueBox's GUIText. Leaving such a zone turns both off again.
 * Entering a red collider loads the campagne75 scene.
 */
using UnityEngine;

public class puit77 : MonoBehaviour
{
    /// <summary>
    /// DialogueBox is the object whose GUIText shows each line. menu is shown and hidden together
    /// with it, but none of its content is set here.
    /// </summary>
    public GameObject DialogueBox;
    public GameObject menu;

    /// <summary>
    /// Every branch does the same thing: it hides the shared box and menu. The text stays in the
    /// GUIText until the next entry overwrites it. Because one box serves all zones, leaving any of
    /// these zones hides it, even while another tagged zone is still touched.
    /// </summary>
    public void OnTriggerExit(Collider objetInfo)
    {
        // These are separate ifs, not else-if. A collider has one tag string, so at most one
        // branch matches per call.
        if (objetInfo.gameObject.tag == ("k1"))
        {
            // Setting active to false deactivates the GameObject, so its GUIText stops being
            // drawn.
            DialogueBox.active = false;
            menu.active = false;
        }

        if (objetInfo.gameObject.tag == ("k2"))
        {
            DialogueBox.active = false;
            menu.active = false;
        }

        if (objetInfo.gameObject.tag == ("k3"))
        {
            DialogueBox.active = false;
            menu.active = false;
        }

        if (objetInfo.gameObject.tag == ("k4"))
        {
            DialogueBox.active = false;
            menu.active = false;
        }

        if (objetInfo.gameObject.tag == ("k5"))
        {
            DialogueBox.active = false;
            menu.active = false;
        }

        if (objetInfo.gameObject.tag == ("k6"))
        {
            DialogueBox.active = false;
            menu.active = false;
        }

        if (objetInfo.gameObject.tag == ("k7"))
        {
            DialogueBox.active = false;
            menu.active = false;
        }

        if (objetInfo.gameObject.tag == ("k8"))
        {
            DialogueBox.active = false;
            menu.active = false;
        }

        if (objetInfo.gameObject.tag == ("k9"))
        {
            DialogueBox.active = false;
            menu.active = false;
        }

        if (objetInfo.gameObject.tag == ("k10"))
        {
            DialogueBox.active = false;
            menu.active = false;
        }

        if (objetInfo.gameObject.tag == ("k11"))
        {
            DialogueBox.active = false;
            menu.active = false;
        }

        if (objetInfo.gameObject.tag == ("k12"))
        {
            DialogueBox.active = false;
            menu.active = false;
        }

        if (objetInfo.gameObject.tag == ("k13"))
        {
            DialogueBox.active = false;
            menu.active = false;
        }
        if (objetInfo.gameObject.tag == ("k14"))
        {
            DialogueBox.active = false;
            menu.active = false;
        }

        if (objetInfo.gameObject.tag == ("k15"))
        {
            DialogueBox.active = false;
            menu.active = (false);
        }

        if (objetInfo.gameObject.tag == ("k16"))
        {
            DialogueBox.active = false;
            menu.active = false;
        }

        if (objetInfo.gameObject.tag == ("k17"))
        {
            DialogueBox.active = false;
            menu.active = false;
        }

        if (objetInfo.gameObject.tag == ("k18"))
        {
            DialogueBox.active = false;
            menu.active = false;
        }

        if (objetInfo.gameObject.tag == ("k19"))
        {
            DialogueBox.active = false;
            menu.active = false;
        }

        if (objetInfo.gameObject.tag == ("k20"))
        {
            DialogueBox.active = false;
            menu.active = false;
        }

        if (objetInfo.gameObject.tag == ("cil2"))
        {
            DialogueBox.active = false;
            menu.active = false;
        }

        if (objetInfo.gameObject.tag == ("cil3"))
        {
            DialogueBox.active = false;
            menu.active = false;
        }

        if (objetInfo.gameObject.tag == ("cil"))
        {

            DialogueBox.active = false;
            menu.active = false;
        }

        if (objetInfo.gameObject.tag == ("cil4"))
        {
            DialogueBox.active = false;
            menu.active = (false);
        }

        if (objetInfo.gameObject.tag == ("cil5"))
        {
            DialogueBox.active = false;
            menu.active = (false);
        }

        // Tags are matched as whole strings, so etoile only matches etoile, never etoile1b or
        // etoile2.
        if (objetInfo.gameObject.tag == ("etoile"))
        {
            DialogueBox.active = false;
            menu.active = false;
        }

        if (objetInfo.gameObject.tag == ("etoile2"))
        {
            DialogueBox.active = false;
            menu.active = false;
        }

        if (objetInfo.gameObject.tag == ("etoile3"))
        {
            DialogueBox.active = false;
            menu.active = false;
        }

        if (objetInfo.gameObject.tag == ("etoile4"))
        {

            DialogueBox.active = false;
            menu.active = false;
        }

        if (objetInfo.gameObject.tag == ("etoile5"))
        {
            DialogueBox.active = false;
            menu.active = false;
        }

        if (objetInfo.gameObject.tag == ("etoile6"))
        {

            DialogueBox.active = false;
            menu.active = false;
        }

        if (objetInfo.gameObject.tag == ("etoile1b"))
        {
            DialogueBox.active = false;
            menu.active = false;
        }

        if (objetInfo.gameObject.tag == ("etoile7"))
        {
            DialogueBox.active = false;
            menu.active = false;
        }

        if (objetInfo.gameObject.tag == ("etoile8"))
        {
            DialogueBox.active = false;
            menu.active = false;
        }

        if (objetInfo.gameObject.tag == ("etoile9"))
        {
            DialogueBox.active = false;
            menu.active = false;
        }
    }

    /// <summary>
    /// Entering never hides the box. Moving straight from one zone into another only swaps the text
    /// that is shown.
    /// </summary>
    public void OnTriggerEnter(Collider objetInfo)
    {

        // LoadLevel does not return from this method, so the tag checks below still run. puit88
        // retags its TriggerObject to red at runtime; here that tag loads campagne75 rather than
        // campagne80.
        if (objetInfo.gameObject.tag == ("red"))
            Application.LoadLevel("campagne75");



        if (objetInfo.gameObject.tag == ("k1"))
        {
            DialogueBox.active = true;
            menu.active = true;
            // The line goes into DialogueBox's own GUIText, so showing the box and setting its
            // text work together.
            DialogueBox.GetComponent<GUIText>().text = "Men are in the fields or digging wells.";
        }

        if (objetInfo.gameObject.tag == ("k2"))
        {
            DialogueBox.active = true;
            menu.active = true;
            DialogueBox.GetComponent<GUIText>().text = "Access to wells is prohibited. It's too dangerous! ";
        }

        if (objetInfo.gameObject.tag == ("k3"))
        {
            DialogueBox.active = true;
            menu.active = true;
            DialogueBox.GetComponent<GUIText>().text = "You go... in the pit?? ";
        }

        if (objetInfo.gameObject.tag == ("k4"))
        {
            DialogueBox.active = true;
            menu.active = true;
            DialogueBox.GetComponent<GUIText>().text = "You try a fight the monster!";
        }

        if (objetInfo.gameObject.tag == ("k5"))
        {
            DialogueBox.active = true;
            menu.active = true;
            DialogueBox.GetComponent<GUIText>().text = " The monster?? You are crazy! Really crazy!";
        }

        if (objetInfo.gameObject.tag == ("k6"))
        {
            DialogueBox.active = true;
            menu.active = true;
            DialogueBox.GetComponent<GUIText>().text = "Go!";
        }

        if (objetInfo.gameObject.tag == ("k7"))
        {
            DialogueBox.active = true;
            menu.active = true;
            DialogueBox.GetComponent<GUIText>().text = "You want your dead?";
        }

        if (objetInfo.gameObject.tag == ("k8"))
        {
            DialogueBox.active = true;
            menu.active = true;
            DialogueBox.GetComponent<GUIText>().text = " They dig wells partient elsewhere!";
        }

        if (objetInfo.gameObject.tag == ("k9"))
        {
            // For example, entering k3 and then k9 without leaving k3 shows k9's line. Leaving k3
            // afterwards hides the box, even though k9 is still touched.
            DialogueBox.active = true;
            menu.active = true;
            DialogueBox.GetComponent<GUIText>().text = "No! You dont go in the pit. No!";
        }

        if (objetInfo.gameObject.tag == ("k10"))
        {
            DialogueBox.active = true;
            menu.active = true;
            DialogueBox.GetComponent<GUIText>().text = "The men tried to kill the monster at the bottom of the well!";
        }

        if (objetInfo.gameObject.tag == ("k11"))
        {
            DialogueBox.active = true;
            menu.active = true;
            // The same line is also set for k13 and k20 here, and for k3 in MirrorTrigger.
            DialogueBox.GetComponent<GUIText>().text = "I'm dry. There are clouds. But it never rains!";
        }

        if (objetInfo.gameObject.tag == ("k12"))
        {
            DialogueBox.active = true;
            menu.active = true;
            DialogueBox.GetComponent<GUIText>().text = "...";
        }

        if (objetInfo.gameObject.tag == ("k13"))
        {
            DialogueBox.active = true;
            menu.active = true;
            DialogueBox.GetComponent<GUIText>().text = "I'm dry. There are clouds. But it never rains!";
        }

        if (objetInfo.gameObject.tag == ("k14"))
        {
            DialogueBox.active = true;
            menu.active = true;
            DialogueBox.GetComponent<GUIText>().text = "Nobody knows what to do! We try to poison him.";
        }


        // k16, k17 and k18 all set this same line.
        if (objetInfo.gameObject.tag == ("k16"))
        {
            DialogueBox.active = true;
            menu.active = true;
            DialogueBox.GetComponent<GUIText>().text = "There is a monster in the bottom of the well.";
        }

        if (objetInfo.gameObject.tag == ("k17"))
        {
            DialogueBox.active = true;
            menu.active = true;
            DialogueBox.GetComponent<GUIText>().text = "There is a monster in the bottom of the well.";
        }

        if (objetInfo.gameObject.tag == ("k18"))
        {
            DialogueBox.active = true;
            menu.active = true;
            DialogueBox.GetComponent<GUIText>().text = "There is a monster in the bottom of the well.";
        }

        if (objetInfo.gameObject.tag == ("k19"))
        {
            DialogueBox.active = true;
            menu.active = true;
            DialogueBox.GetComponent<GUIText>().text = "Some believe he fled, others think it is also dead in the well.";
        }

        if (objetInfo.gameObject.tag == ("k20"))
        {
            DialogueBox.active = true;
            menu.active = true;
            DialogueBox.GetComponent<GUIText>().text = "I'm dry. There are clouds. But it never rains!";
        }

        if (objetInfo.gameObject.tag == ("cil2"))
        {
            DialogueBox.active = true;
            menu.active = true;
            DialogueBox.GetComponent<GUIText>().text = "Incredible!";
        }

        if (objetInfo.gameObject.tag == ("cil3"))
        {
            DialogueBox.active = true;
            menu.active = true;
            // etoile3 and etoile6 show the same line, and etoile5 differs only by ending with an
            // exclamation mark.
            DialogueBox.GetComponent<GUIText>().text = "He killed 12 men and the king.";
        }



        if (objetInfo.gameObject.tag == ("cil"))
        {
            DialogueBox.active = true;
            menu.active = true;
            // etoile1b shows the same line.
            DialogueBox.GetComponent<GUIText>().text = "I am giant! I can't enter in the pit!";
        }

        // Here, entering etoile shows a line. MirrorTrigger instead loads a scene on leaving an
        // etoile zone, so the tag's effect depends on which script is on the moving object.
        if (objetInfo.gameObject.tag == ("etoile"))
        {
            DialogueBox.active = true;
            menu.active = true;
            DialogueBox.GetComponent<GUIText>().text = "Courage!";
        }

        if (objetInfo.gameObject.tag == ("etoile2"))
        {
            DialogueBox.active = true;
            menu.active = true;
            DialogueBox.GetComponent<GUIText>().text = "You need to get out? Not? This is good!";
        }

        if (objetInfo.gameObject.tag == ("etoile3"))
        {
            DialogueBox.active = true;
            menu.active = true;
            DialogueBox.GetComponent<GUIText>().text = "He killed 12 men and the king.";
        }

        if (objetInfo.gameObject.tag == ("etoile4"))
        {
            DialogueBox.active = true;
            menu.active = true;
            // Same line as k1.
            DialogueBox.GetComponent<GUIText>().text = "Men are in the fields or digging wells.";
        }

        if (objetInfo.gameObject.tag == ("etoile5"))
        {
            DialogueBox.active = true;
            menu.active = true;
            DialogueBox.GetComponent<GUIText>().text = "He killed 12 men and the king!";
        }


        if (objetInfo.gameObject.tag == ("etoile6"))
        {
            DialogueBox.active = true;
            menu.active = true;
            DialogueBox.GetComponent<GUIText>().text = "He killed 12 men and the king.";
        }

        if (objetInfo.gameObject.tag == ("etoile1b"))
        {
            DialogueBox.active = true;
            menu.active = true;
            DialogueBox.GetComponent<GUIText>().text = "I am giant! I can't enter in the pit!";
        }

        if (objetInfo.gameObject.tag == ("etoile7"))
        {
            DialogueBox.active = true;
            menu.active = true;
            // Same line as k14.
            DialogueBox.GetComponent<GUIText>().text = "Nobody knows what to do! We try to poison him.";
        }

    }
}
