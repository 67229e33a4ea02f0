using UnityEngine;

public class DoveDialogue : MonoBehaviour {

	public int conv=1;
	public GameObject GuiText;
	public GameObject DialogueBox;
	// A V release seen by Update, kept until a physics step in a talk zone reads it.
	bool vUp;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyUp("v")) vUp=true;
	 
	
}
	 void OnTriggerEnter(Collider objetInfo) {
		 vUp=false;
		 if (objetInfo.gameObject.tag == "k1")  {
			 DialogueBox.SetActive(true);
			 GuiText.SetActive(true);}
			 if (objetInfo.gameObject.tag == "k3")  {
			 DialogueBox.SetActive(true);
			 GuiText.SetActive(true);}
		
		 
}
	 void OnTriggerStay(Collider objetInfo) {
		#pragma warning disable 618
		GUIText dialogueText= (GUIText)GuiText.GetComponent(typeof(GUIText));
		if (objetInfo.gameObject.tag == "k1")  {
			if (vUp) {
			vUp=false;
			conv++;
			}
			if (conv==1) {dialogueText.text=("Looking for a red cat? Here is desert, expensive abroad.");}
			if (conv==2) {dialogueText.text=("REPORTED me my third dove, and I will give you a key. ");}
			// Step 3 only shows the hint; catching the dove happens in the k3 branch.
			if (conv==3) {dialogueText.text=("Press L to catch the dove.");}
			if (conv==4) {
			DialogueBox.SetActive(false);
			GuiText.SetActive(false);
			conv=0;} }
		
		 if (objetInfo.gameObject.tag == "k3")  {
			 if (vUp) {
			vUp=false;
			conv++;
			}
				// L loads cat5 at any step of the k3 dialogue, even before or after the bird
				// lines; it is read as held, so any physics step during the press sees it.
				if(Input.GetKey(KeyCode.L)) {
			 Application.LoadLevel("cat5");}
		 if (conv==1) {dialogueText.text=("Viewing! A bird! Loose with your balls!");}
			if (conv==2) {dialogueText.text=("There is a bird there!");}
			if (conv==3) {
			DialogueBox.SetActive(false);
			GuiText.SetActive(false);
			conv=0;}
		 }
}
	 /// <summary>
	 /// Leaving resets conv to 0, so a return without pressing V shows no fresh line.
	 /// </summary>
	 void OnTriggerExit(Collider objetInfo) {
		 if (objetInfo.gameObject.tag == "k1")  {
			 DialogueBox.SetActive(false);
			 GuiText.SetActive(false);
			 conv=0;}
			  if (objetInfo.gameObject.tag == "k3")  {
			 DialogueBox.SetActive(false);
			 GuiText.SetActive(false);
			 conv=0;}
			
}
}
