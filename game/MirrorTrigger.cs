/*
 * Shows riddle lines in a shared dialogue box and menu when this object enters zones tagged k1 to
 * k3, and hides both when it leaves them. The main clip plays on entering k1, on entering and
 * leaving k2, and never for k3. Entering k4 loads arab_w2.
 */
using UnityEngine;

public class MirrorTrigger : MonoBehaviour {
	
    public AudioClip main;

    public GameObject DialogueBox;
    public GameObject menu;
	
	void OnTriggerExit(Collider objetInfo)
	{
		
		// The load happens on leaving an etoile zone, not on entering it.
		if (objetInfo.gameObject.tag == ("etoile"))
			Application.LoadLevel("arab_w1");
		
		
		if (objetInfo.gameObject.tag == ("k1"))
		{
			DialogueBox.active = false;
            menu.active = false;
        }
		
		if (objetInfo.gameObject.tag == ("k2"))
		{
			audio.PlayOneShot(main);
			DialogueBox.active = false;
            menu.active = false;
        }
		
		if (objetInfo.gameObject.tag == ("k3"))
		{			DialogueBox.active = false;
            menu.active = false;
        }
		
	}
	
	void OnTriggerEnter(Collider objetInfo)
	{
		
		if (objetInfo.gameObject.tag == ("k1"))
		{		
			audio.PlayOneShot(main);
            DialogueBox.active = true;
            menu.active = true;
            // The line is written into the GUIText on DialogueBox itself, so the box and its text
            // are shown together.
            DialogueBox.GetComponent<GUIText>().text = "Is not my mistake. Not responding 'jewel'.";
        }
		
		if (objetInfo.gameObject.tag == ("k2"))
		{		
			audio.PlayOneShot(main);
            DialogueBox.active = true;
            menu.active = true;
            DialogueBox.GetComponent<GUIText>().text = "Unresponsive certainly not like me: Throne. ";
        }
		
		
		if (objetInfo.gameObject.tag == ("k3"))
		{
            DialogueBox.active = true;
            menu.active = true;
            DialogueBox.GetComponent<GUIText>().text = "I'm dry. There are clouds. But it never rains!";
        }
		
		if (objetInfo.gameObject.tag == ("k4"))
			Application.LoadLevel("arab_w2");
	}
}
