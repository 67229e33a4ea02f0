/*
 * Runs one village's villager talks from trigger events on the player. Entering a villager's
 * trigger sets conv to 1 and shows the panel and text, and the "g" trigger loads the next scene.
 * OnTriggerStay writes each villager's lines and moves conv on after timed waits. Leaving stops
 * those waits and resets conv, so the one conv serves each villager in turn.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class pecheurC : MonoBehaviour {
		
	public GameObject GuiText;
	public GameObject DialogPanel;
	
	
	public AudioClip cute;
	public AudioClip res;
	public AudioClip LooClip;
	public AudioClip idon;
	
	/// <summary>
	/// Shared dialogue step: 0 adds no new line, 1 shows a villager's first line, 2 the second.
	/// </summary>
	public int conv =0;
	
	public GameObject SailorA;
	public GameObject SailorB;
	public GameObject SailorC;
	public GameObject SailorD;
	public GameObject drill;
	public GameObject drill2;
	
	public int dryll;
    
	
	void Start () {
	
		   
	}
	
	
	void Update () {

	
	
	
	}
	
	/// <summary>
	/// Each tag is tested on its own, and none of these branches writes text; OnTriggerStay does
	/// that on the next physics steps.
	/// </summary>
	public void OnTriggerEnter (Collider objetInfo) {
	// The "g" trigger loads the next village right away, with no condition.
	if ( objetInfo.gameObject.tag == "g")
		{
	   
		Application.LoadLevel("pecheurD");
		}
	
	if ( objetInfo.gameObject.tag == "etoile")
		{
		conv = 1;
		DialogPanel.active = (true);
		GuiText.active = (true);
		}
	
	
	if ( objetInfo.gameObject.tag == "f")
		{
		conv = 1;
		DialogPanel.active = (true);
		GuiText.active = (true);
		}
	
	
	if ( objetInfo.gameObject.tag == "etoile2")
		{
		conv = 1;
		DialogPanel.active = (true);
		GuiText.active = (true);
		}
		
	if ( objetInfo.gameObject.tag == "etoile3")
		{
		conv = 1;
		DialogPanel.active = (true);
		GuiText.active = (true);
		}
		
	if ( objetInfo.gameObject.tag == "etoile4")
		{
		conv = 1;
		DialogPanel.active = (true);
		GuiText.active = (true);
		}
		
	}
	
	
	/// <summary>
	/// Copies started during the first 4 seconds all wait. The first to finish sets conv to 2, so
	/// the second line shows from about 4 seconds. About 7 seconds later conv falls to 0, and the
	/// last line stays until the player leaves.
	/// </summary>
	public IEnumerator OnTriggerStay (Collider objetInfo) {
		
		if ( objetInfo.gameObject.tag == "f")
		{
			if (conv == 1)
			{
				GuiText.GetComponent<GUIText>().text = "Hi! You iz English? Ok! Reg?  ";
				yield return new WaitForSeconds(4);
				conv = 2;
			}
			if (conv == 2)
			{
				GuiText.GetComponent<GUIText>().text = "Men without... coat? Maybe... Dangerous!";
				yield return new WaitForSeconds(7);
				conv = 0;
				
			}
		}
		
		if ( objetInfo.gameObject.tag == "etoile")
		{
			if (conv == 1)
			{
				GuiText.GetComponent<GUIText>().text = "Good Fish? Good! Reg??? ";
				yield return new WaitForSeconds(4);
				conv = 2;
			}
			if (conv == 2)
			{
				GuiText.GetComponent<GUIText>().text = "Go at 2nd village!";
				yield return new WaitForSeconds(7);
				conv = 0;
				
			}
		}
		
		// This villager has only one line and never sets conv to 2, so the line is shown again on
		// each step while conv is still 1.
		if ( objetInfo.gameObject.tag == "etoile2" && conv == 1)
		{
			{
				GuiText.GetComponent<GUIText>().text = "Ha...! Reg... Göyd£! ";
				yield return new WaitForSeconds(4);
			}
		}
		
		// A single line shown for 7 seconds, then conv goes back to 0.
		if ( objetInfo.gameObject.tag == "etoile3" && conv == 1)
		{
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
				GuiText.GetComponent<GUIText>().text = "You is english? Ya?? ";
				yield return new WaitForSeconds(4);
				conv = 2;
			}
			if (conv == 2)
			{
				GuiText.GetComponent<GUIText>().text = "Hum... Sorry! Vät go¢£hj!";
				yield return new WaitForSeconds(7);
				conv = 0;
				
			}
		}
		
	}
	
	// Leaving stops the waiting copies, so none sets conv in the next villager's talk.
	public void OnTriggerExit (Collider objetInfo) {
		StopAllCoroutines();
		DialogPanel.active = (false);
		GuiText.active = (false);
		conv =0;
	}
}
