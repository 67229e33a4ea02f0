/*
 * Plays StartSound once at start. Each release of V then plays the cute clip, shows the dialogue
 * box and text, and steps through three lines; the fourth release hides both and resets conv to 0.
 */
using UnityEngine;

public class paperg : MonoBehaviour {

    public GameObject GuiText;

    public GameObject DialogueBox;

    public int conv;

    public AudioClip cute;
    public AudioClip StartSound;

    void Start()
    {
        audio.PlayOneShot(StartSound);
    }
	
	// Update is called once per frame
	void Update () 
	{
		if(Input.GetKeyUp("v")) 
        {
            audio.PlayOneShot(cute);
            // Both objects are shown before conv is checked, so on the fourth release they are
            // shown and then hidden again in the same frame.
            DialogueBox.SetActive(true);
            GuiText.SetActive(true);
            conv += 1;
            if(conv == 1)
                GuiText.GetComponent<GUIText>().text = "Yoo yz önn th hëad, pöp! ";
            if(conv == 2)
                GuiText.GetComponent<GUIText>().text = "Hëy! DäD! Yoo yz comfortïble!";
            if(conv == 3)
                GuiText.GetComponent<GUIText>().text = "Trävel! Yt'z funn!     END";
            if (conv == 4)
            {
                DialogueBox.SetActive(false);
                GuiText.SetActive(false);
                conv = 0;
            }
        }
    }
}
