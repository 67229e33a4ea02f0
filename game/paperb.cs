/*
 * Drives a player object in a Unity scene: it plays sounds, adds pickups to the ItemStats on the
 * object named "item", and runs tagged NPC dialogs through a shared dialog box and GUIText.
 * Trigger entry handles pickups, mirroring of Friend1 and Friend2, scene loads and timed messages.
 * Trigger stay advances a dialog one line per V release, and trigger exit closes it. When vraie is
 * 2, Update reads keys 1 and 2 to pay ten yellow rocks for a bridge or to refuse. Main must run
 * before Update or any trigger, since both dereference item1.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class paperb : MonoBehaviour
{
	private GameObject item1;
	public GameObject GuiText;
public GameObject dialogBox; 
/// <summary>
/// Index of the current line of the open star dialog, shared by every dialog; each closing path
/// sets it back to 0.
/// </summary>
public int conv = 0; 
	public GameObject Friend1;
	public GameObject Friend2;
	public int bouche=1; 
	public GameObject pont; 
 public Transform pollen;
 public Transform pollen2;
 public Transform rockYellowPrefab; 


public GameObject miam;
public GameObject miam2;
public GameObject star; 
public AudioClip cute;
public AudioClip kada;
public AudioClip introSound;
public AudioClip deniedSound;
public AudioClip saut;
public AudioClip pouf;
public AudioClip pier; 
/// <summary>
/// Set to 2 only while the yes/no prompt of the etoile dialog is showing, which lets Update act on
/// key 1.
/// </summary>
public int vraie=1; 
/// <summary>
/// Becomes 2 once the bridge is bought; from then on Update retags Friend1 as etoile1b on every
/// frame.
/// </summary>
public int flowerState=1;
// A V release seen by Update, kept until a physics step in a star's zone reads it.
bool vUp;

	public void  Start (){
		audio.PlayOneShot(introSound);
		

	}
	
	/// <summary>
	/// Hides miam one second after the blue trigger shows it.
	/// </summary>
	public IEnumerator  attendre (){
		yield return new WaitForSeconds (1);
		miam.active=false;
	}
	public IEnumerator  attendre2 (){
	yield return new WaitForSeconds (1);
	miam2.active=false;
}
	 /// <summary>
	 /// Shows a fixed message with the cute sound for three seconds, then closes the dialog and
	 /// zeroes conv.
	 /// </summary>
	 public IEnumerator  ouioui (){
	
audio.PlayOneShot(cute);
dialogBox.active=true; 
GuiText.active=true;
 conv=conv+1; 
GuiText.GetComponent<GUIText>().text = "HËY! Yoo cant exit mee yn të walll! "; 

		yield return new WaitForSeconds (3);
dialogBox.active=false; 
GuiText.active=false;
conv=0; 



	}
	
	public void  Update (){
// item1 is assigned only in Main, which Unity calls once before Start.
ItemStats items = item1.GetComponent<ItemStats>(); 

if(flowerState==2){
Friend1.tag="etoile1b";}

if (Input.GetKeyUp("space")) {
audio.PlayOneShot(saut);
	}
if (Input.GetKeyUp("v")) vUp=true;

if(vraie==2){
// Paying needs at least 10 rocks; with 25 this leaves 15, shows the bridge and retags Friend1 so
// that it uses the short etoile1b dialog.
if(Input.GetKey(KeyCode.Alpha1) && items.rocheyellow>9 ){
items.rocheyellow=items.rocheyellow-10;
vraie=1;
Friend1.tag="etoile1b"; 
pont.active=true;
flowerState=2;}

// With too few rocks, closing the dialog and zeroing conv lets the retagged etoile3 dialog start
// at its first line on the next V release.
if(Input.GetKey(KeyCode.Alpha1) && items.rocheyellow<11 ){
dialogBox.active=false;
GuiText.active=false;
conv=0; 
Friend1.tag="etoile3";
}
}
 // Key 2 closes any open dialog, whatever vraie holds.
 if(Input.GetKey(KeyCode.Alpha2) ){
dialogBox.active=false;
GuiText.active=false;
conv=0; 
}
	


	
	}
	
/// <summary>
/// Unity runs this as a coroutine because it returns IEnumerator, so the wait in the herbdit case
/// only delays hiding that message.
/// </summary>
public IEnumerator OnTriggerEnter (Collider objetInfo)
	{
		// Drops a V release left over from earlier, so entering a zone never opens its dialog
		// without a fresh press.
		vUp=false;
		if (objetInfo.gameObject.tag == "mort2") Application.LoadLevel ("papera2");	
ItemStats items = item1.GetComponent<ItemStats>(); 
if(objetInfo.gameObject.tag=="rochejaune")
{
// Each yellow rock adds 5, so two pickups reach the 10 that the bridge costs.
items.rocheyellow=items.rocheyellow+5;
audio.PlayOneShot(pier);
Instantiate(rockYellowPrefab,transform.position,transform.rotation);
Destroy(objetInfo.gameObject);
}
if(objetInfo.gameObject.tag =="fleur_orange")
{
items.pollenred=items.pollenred+1; 
audio.PlayOneShot(pouf); 
Instantiate(pollen,transform.position,transform.rotation);
Destroy(objetInfo.gameObject);}
if(objetInfo.gameObject.tag == "fleur_blue")
{
items.pollenblue=items.pollenblue+1; 
audio.PlayOneShot(pouf);
Instantiate(pollen2,transform.position,transform.rotation);
Destroy(objetInfo.gameObject);
}
		if (objetInfo.gameObject.tag == "k1")
		{
				// Setting x to this value or to its negative mirrors the friend horizontally; k1
				// and k2 act on Friend1, and k3 and k4 act on Friend2.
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
		// attendre hides miam again after one second, while star stays shown.
		if(objetInfo.gameObject.tag == "blue"){
		miam.active=true; 
		audio.PlayOneShot(kada);
		StartCoroutine (attendre ());
		star.active=true; 
			}
		if(objetInfo.gameObject.tag == "herbdit"){
		dialogBox.active=true;
	 GuiText.active=true;
	GuiText.GetComponent<GUIText>().text = "HËY! I kant jump över grazz! Nö gentlmën!";
	 yield return new WaitForSeconds(2); 
		dialogBox.active=false;
	 GuiText.active=false; 
	}
		
		}
	
	public void OnTriggerStay (Collider objetInfo)
	{
	  if (objetInfo.gameObject.tag == "a") Application.LoadLevel ("paperc");
	
	// OnTriggerStay is called during physics steps; the first step after a V release reads it and
	// advances conv by one.
	if(objetInfo.gameObject.tag=="etoile1b" && vUp )
{
vUp=false;
audio.PlayOneShot(cute);
dialogBox.active=true; 
GuiText.active=true;
conv=conv+1; 
if(conv==1)
GuiText.GetComponent<GUIText>().text = "Gööd Trëvel!"; 
if(conv==2){
dialogBox.active=false; 
GuiText.active=false;
conv=0; }
}

if(objetInfo.gameObject.tag=="etoile" && vUp )
{
vUp=false;
audio.PlayOneShot(cute);
dialogBox.active=true; 
GuiText.active=true;
 conv=conv+1; 
if(conv==1)
GuiText.GetComponent<GUIText>().text = "Hello, Xöpy! Yo searck Tïrstï? Hummm... "; 
if(conv==2)
GuiText.GetComponent<GUIText>().text = "Yoo pass? I kan mäkke ä bridge! "; 
if(conv==3)
GuiText.GetComponent<GUIText>().text = "Yoo kan gïve mee 10 rockYellow?"; 
// vraie == 2 is what makes Update listen for keys 1 and 2. The dialog is closed when conv reaches
// 5, and leaving the trigger area resets conv and vraie.
if(conv==4){
GuiText.GetComponent<GUIText>().text = "1-Yes 2-No  " ;
vraie=2;
 }
if(conv==5){
dialogBox.active=false; 
GuiText.active=false;
conv=0; 
vraie=1;
}

}


// Five V releases show five lines, and the sixth closes the dialog.
if(objetInfo.gameObject.tag=="etoile2" && vUp )
{
vUp=false;
audio.PlayOneShot(cute);
dialogBox.active=true; 
GuiText.active=true;
conv=conv+1; 
if(conv==1)
GuiText.GetComponent<GUIText>().text = "Yor lyttle gyrl, shë lözt? Agäin??  "; 
if(conv==2)
GuiText.GetComponent<GUIText>().text = "Hum... I büy ït të kage!"; 

if(conv==3)
GuiText.GetComponent<GUIText>().text = "Örr a prizon!"; 

if(conv==4)
GuiText.GetComponent<GUIText>().text = "Ö! I donth vorgët të plänt TADAM!"; 

if(conv==5)
GuiText.GetComponent<GUIText>().text = "For të starw! Ok??";  
if(conv==6){
dialogBox.active=false; 
GuiText.active=false;
conv=0; }
}

if(objetInfo.gameObject.tag=="etoile3" && vUp )
{
vUp=false;
audio.PlayOneShot(deniedSound);
dialogBox.active=true; 
GuiText.active=true;
conv=conv+1; 
if(conv==1)
GuiText.GetComponent<GUIText>().text = "Yoo dont hav 10 rockYellow!  "; 
if(conv==2){
dialogBox.active=false; 
GuiText.active=false;
conv=0; }
}

	}
	


	/// <summary>
	/// Leaving a star's zone closes its dialog and zeroes conv; only the etoile zone also resets
	/// vraie, which ends the key 1 prompt.
	/// </summary>
	public void OnTriggerExit (Collider objetInfo)
	{
if(objetInfo.gameObject.tag=="etoile")
	{dialogBox.active=false; 
GuiText.active=false;
conv=0; 
vraie=1; }	
if(objetInfo.gameObject.tag=="etoile1b")
	{dialogBox.active=false; 
GuiText.active=false;
conv=0; }
if(objetInfo.gameObject.tag=="etoile2")
	{dialogBox.active=false; 
GuiText.active=false;
conv=0; }
if(objetInfo.gameObject.tag=="etoile3")
	{dialogBox.active=false; 
GuiText.active=false;
conv=0; }
	
}

	/// <summary>
	/// Finds the object named "item", whose ItemStats holds the rock and pollen counts.
	/// </summary>
	public void Main (){
		item1 = GameObject.Find("item");
	}
}
