/*
 * Handles one dialogue zone and a scene exit. Entering k1 shows a hint in the dialogue box and
 * menu, and leaving k1 hides them. Entering a nono zone retags TriggerObject as red and spawns the
 * couleurs prefab here; any red collider entered afterwards loads campagne80.
 */
using UnityEngine;

public class puit88 : MonoBehaviour
{
    public Transform couleurs;

    public GameObject DialogueBox;
    public GameObject menu;
    public GameObject TriggerObject;

    public void OnTriggerEnter(Collider objetInfo)
    {

        if (objetInfo.gameObject.tag == ("red"))
            Application.LoadLevel("campagne80");


        if (objetInfo.gameObject.tag == ("nono"))
        {
            TriggerObject.tag = "red";
            Instantiate(couleurs, transform.position, transform.rotation);
        }

        if (objetInfo.gameObject.tag == ("k1"))
        {
            DialogueBox.active = true;
            menu.active = true;
            DialogueBox.GetComponent<GUIText>().text = "Hum... Find a fountain in the garden. Its best!";
        }

    }

    public void OnTriggerExit(Collider objetInfo)
    {

        if (objetInfo.gameObject.tag == ("k1"))
        {
            DialogueBox.active = false;
            menu.active = false;
        }

    }
}
