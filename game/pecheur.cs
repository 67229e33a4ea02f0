/*
 * Runs short two-line dialogues with characters reached through trigger colliders. Entering a
 * trigger shows the dialogue panel and plays a clip picked by the tag, and staying inside runs a
 * coroutine that writes the lines and steps conv from 1 to 2 to 0. Touching an object tagged "a"
 * retags the four sailors, so later talks use the b to e branches, and one of those offers a
 * choice that enables a drill object and sets dryll. Once dryll is 1, another "a" contact loads
 * the pecheurB scene, while leaving any trigger resets the dialogue.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class pecheur : MonoBehaviour {
		
	public GameObject GuiText;
	public GameObject DialogPanel;
	
	
	public AudioClip cute;
	public AudioClip res;
	public AudioClip LooClip;
	public AudioClip idon;
	
	/// <summary>
	/// Dialogue stage: 0 is idle, 1 is set on entry to show the first line, and 2 shows the second
	/// line. OnTriggerStay reads and advances it.
	/// </summary>
	public int conv =0;
	
	public GameObject SailorA;
	public GameObject SailorB;
	public GameObject SailorC;
	public GameObject SailorD;
	public GameObject drill;
	public GameObject drill2;
	/// <summary>
	/// Set to 1 only by pressing 1 in the "b" dialogue, and read only when an "a" object is
	/// touched.
	/// </summary>
	public int dryll;
    
	
	void Start () {
	
		   
	}
	
	
	void Update () {

	
	
	
	}
	
	public void OnTriggerEnter (Collider objetInfo) {
	if ( objetInfo.gameObject.tag == "a")
		{
		
		// This retagging runs on every "a" contact, before the dryll check. After the first
		// contact, SailorA answers through the "b" branch, SailorB through "c", SailorC through
		// "d" and SailorD through "e".
		SailorA.tag = "b";
		SailorB.tag = "c";
		SailorC.tag = "d";
		SailorD.tag = "e";
			   if (dryll ==1)
			{
				Application.LoadLevel("pecheurB");
			}

		}
	
	// The tags pair up on a clip: "etoile" and "b" play res, "etoile2" and "d" play cute,
	// "etoile3" and "c" play LooClip, and "etoile4" and "e" play idon. Each sets conv to 1 so the
	// stay coroutine begins at the first line.
	if ( objetInfo.gameObject.tag == "etoile")
		{
		conv = 1;
		DialogPanel.active = (true);
		audio.PlayOneShot(res);
		GuiText.active = (true);
		}
	if ( objetInfo.gameObject.tag == "b")
		{
		conv = 1;
		DialogPanel.active = (true);
		audio.PlayOneShot(res);
		GuiText.active = (true);
		}
	if ( objetInfo.gameObject.tag == "etoile2")
		{
		conv = 1;
		DialogPanel.active = (true);
		audio.PlayOneShot(cute);
		GuiText.active = (true);
		}
	if ( objetInfo.gameObject.tag == "d")
		{
		conv = 1;
		DialogPanel.active = (true);
		audio.PlayOneShot(cute);
		GuiText.active = (true);
		}
	if ( objetInfo.gameObject.tag == "etoile3")
		{
		conv = 1;
		DialogPanel.active = (true);
		audio.PlayOneShot(LooClip);
		GuiText.active = (true);
		}
	if ( objetInfo.gameObject.tag == "c")
		{
		conv = 1;
		DialogPanel.active = (true);
		audio.PlayOneShot(LooClip);
		GuiText.active = (true);
		}
	if ( objetInfo.gameObject.tag == "etoile4")
		{
		conv = 1;
		DialogPanel.active = (true);
		audio.PlayOneShot(idon);
		GuiText.active = (true);
		}
	
	if ( objetInfo.gameObject.tag == "e")
		{
		conv = 1;
		DialogPanel.active = (true);
		audio.PlayOneShot(idon);
		GuiText.active = (true);
		}
	}
	
	
	/// <summary>
	/// Unity runs this as a coroutine and starts a fresh one on each physics step while the
	/// colliders overlap. Within one run the conv checks are sequential, so after the 4-second wait
	/// sets conv to 2, the same run goes on to the second line, waits 7 seconds and sets conv back
	/// to 0.
	/// </summary>
	public IEnumerator OnTriggerStay (Collider objetInfo) {
		if ( objetInfo.gameObject.tag == "etoile")
		{
			if (conv == 1)
			{
				GuiText.GetComponent<GUIText>().text = "Reginald? Yn the yello!";
				yield return new WaitForSeconds(4);
				conv = 2;
			}
			if (conv == 2)
			{
				GuiText.GetComponent<GUIText>().text = "Good Fish!";
				yield return new WaitForSeconds(7);
				conv = 0;
				
			}
		}
		
		if ( objetInfo.gameObject.tag == "b")
		{
			if (conv == 1)
			{
				GuiText.GetComponent<GUIText>().text = "Reginald? Go Out? Without your coat?";
				yield return new WaitForSeconds(4);
				conv = 2;
			}
			if (conv == 2)
			{
				// This branch has no wait, so each new stay call polls the keys again. conv stays
				// at 2 until 2 is pressed or the trigger is left.
				GuiText.GetComponent<GUIText>().text = "Dont Panic! Relax, men! Do you want catch fish? 1-Yes 2-No";
				
				if (Input.GetKey (KeyCode.Alpha1))
				{

				drill.active = (true);
				drill2.active = (false);
				dryll =1;
				   
				}
				
				if (Input.GetKey (KeyCode.Alpha2))
				{

				DialogPanel.active = (false);
				GuiText.active = (false);
				   conv =0;
				
				}
				
			}
		}
		
		if ( objetInfo.gameObject.tag == "etoile2")
		{
			if (conv == 1)
			{
				GuiText.GetComponent<GUIText>().text = "Reg? The French? ";
				yield return new WaitForSeconds(4);
				conv = 2;
			}
			if (conv == 2)
			{
				GuiText.GetComponent<GUIText>().text = "Ya, yn the yello!";
				yield return new WaitForSeconds(7);
				conv = 0;
				
			}
		}
		
		
		if ( objetInfo.gameObject.tag == "d")
		{
			if (conv == 1)
			{
				GuiText.GetComponent<GUIText>().text = "The French? I dont understand! ";
				yield return new WaitForSeconds(4);
				conv = 2;
			}
			if (conv == 2)
			{
				GuiText.GetComponent<GUIText>().text = "He not is yn the yello?";
				yield return new WaitForSeconds(7);
				conv = 0;
				
			}
		}
		
		
		
		
		if ( objetInfo.gameObject.tag == "etoile3")
		{
			if (conv == 1)
			{
				GuiText.GetComponent<GUIText>().text = "HellO! What?  ";
				yield return new WaitForSeconds(4);
				conv = 2;
			}
			if (conv == 2)
			{
				GuiText.GetComponent<GUIText>().text = "I donet spik english!";
				yield return new WaitForSeconds(7);
				conv = 0;
				
			}
		}
		
		if ( objetInfo.gameObject.tag == "c")
		{
			if (conv == 1)
			{
				GuiText.GetComponent<GUIText>().text = "J0¤£lö!   ";
				yield return new WaitForSeconds(4);
				conv = 2;
			}
			if (conv == 2)
			{
				GuiText.GetComponent<GUIText>().text = "I donet spik english!";
				yield return new WaitForSeconds(7);
				conv = 0;
				
			}
		}
		
		if ( objetInfo.gameObject.tag == "etoile4")
		{
			if (conv == 1)
			{
				GuiText.GetComponent<GUIText>().text = "The what? The men is red-coat? ";
				yield return new WaitForSeconds(4);
				conv = 2;
			}
			if (conv == 2)
			{
				GuiText.GetComponent<GUIText>().text = "Yn the yello, because?";
				yield return new WaitForSeconds(7);
				conv = 0;
				
			}
		}
		
		if ( objetInfo.gameObject.tag == "e")
		{
			if (conv == 1)
			{
				GuiText.GetComponent<GUIText>().text = "Ya, red coat! Beacause?";
				yield return new WaitForSeconds(4);
				conv = 2;
			}
			if (conv == 2)
			{
				GuiText.GetComponent<GUIText>().text = "I dont know... My english iz bad, sorry!";
				yield return new WaitForSeconds(7);
				conv = 0;
				
			}
		}

	}
	
	/// <summary>
	/// Leaving any trigger clears the dialogue and stops the waiting copies, so none sets conv later.
	/// </summary>
	public void OnTriggerExit (Collider objetInfo) {
		StopAllCoroutines();
		DialogPanel.active = (false);
		GuiText.active = (false);
		conv =0;
	}
}
