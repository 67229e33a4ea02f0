/*
 * Runs a tag-driven talk sequence. Update latches a V release, and the trigger callbacks show or
 * hide DialogueBox and GuiText. OnTriggerStay moves conv one step per latched release and sets the
 * line for that step. Entering a k2 zone retags CatObject as k3, so later contacts with that
 * object run the longer k3 sequence. A k4 contact loads cat3, and leaving k1, k2 or k3 hides the
 * box and resets conv to 0.
 */
using UnityEngine;

public class MirrorCatDialogue : MonoBehaviour {

	public int conv=1;
	public GameObject GuiText;
	public GameObject DialogueBox;
	public GameObject CatObject;


	public int chang=0;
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
		 // Drops any release latched before entering, so an earlier V press does not skip the
		 // first line.
		 vUp=false;
		 if (objetInfo.gameObject.tag == "k1")  {
			 DialogueBox.SetActive(true);
			 GuiText.SetActive(true);}
		 if (objetInfo.gameObject.tag == "k2")  {
			 // From here on, triggers with CatObject match the k3 branches in Stay and Exit
			 // instead of k2.
			 CatObject.tag="k3";
			 DialogueBox.SetActive(true);
			 GuiText.SetActive(true);
			#pragma warning disable 618
			GUIText dialogueText= (GUIText)GuiText.GetComponent(typeof(GUIText));
			dialogueText.text="There is a red cat in the mirror. How to enter this mirror?";
			DialogueBox.SetActive(true);
			GuiText.SetActive(true);}
			 if (objetInfo.gameObject.tag == "k3")  {
			 DialogueBox.SetActive(true);
			 GuiText.SetActive(true);}
		 if(objetInfo.gameObject.tag == "k4") {
			  Application.LoadLevel("cat3");}
		
		 
}
	 void OnTriggerStay(Collider objetInfo) {
		#pragma warning disable 618
		GUIText dialogueText= (GUIText)GuiText.GetComponent(typeof(GUIText));
		// From conv 1, two V releases reach 3, which hides the box and sets conv to 0; one more
		// release sets conv 1 and its text, but the box stays hidden until the zone is entered
		// again.
		if (objetInfo.gameObject.tag == "k1")  {
			// Each release is read once, so one press advances one step.
			if (vUp) {
			vUp=false;
			conv++;
}
			if (conv==1) {dialogueText.text=("A LA LA LA! AYOYIYU. TROLOLOLO.  Press V");}
			if (conv==2) {dialogueText.text=("I can never remember the words of my song. Press V");}
			if (conv==3) {
			DialogueBox.SetActive(false);
			GuiText.SetActive(false);
			conv=0;} }
		
		 if (objetInfo.gameObject.tag == "k3")  {
			 if (vUp) {
			vUp=false;
			conv++;
			}
		 if (conv==1) {dialogueText.text="A LA LA LA! AYOYIYU. TROLOLOLO.  Press V";}
			if (conv==2) {dialogueText.text="I can never remember the words of my song. Press V";}
			if (conv==3) {dialogueText.text="This is sad! Where is it?";}
			// The answer keys are read as held, so holding 1 or 3 loads cat_in and holding 2 loads
			// cat3 on any physics step while this line is showing.
			if (conv==4) {dialogueText.text="1) In a boot 2) In a mirror 3) in a wig";
				if (Input.GetKey(KeyCode.Alpha1)) {Application.LoadLevel("cat_in");}
				if (Input.GetKey(KeyCode.Alpha3)) {Application.LoadLevel("cat_in");}
				if (Input.GetKey(KeyCode.Alpha2)) {Application.LoadLevel("cat3");}
			}
			if (conv==5) {
			DialogueBox.SetActive(false);
			GuiText.SetActive(false);
			conv=0;}
		 }
}
	 void OnTriggerExit(Collider objetInfo) {
		 if (objetInfo.gameObject.tag == "k1")  {
			 DialogueBox.SetActive(false);
			 GuiText.SetActive(false);
			 conv=0;}
			  if (objetInfo.gameObject.tag == "k3")  {
			 DialogueBox.SetActive(false);
			 GuiText.SetActive(false);
			 conv=0;}
			 if (objetInfo.gameObject.tag == "k2")  {
			 DialogueBox.SetActive(false);
			 GuiText.SetActive(false);
			 conv=0;}
}
}
