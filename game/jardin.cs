using UnityEngine;
[System.Serializable]
public class jardin : MonoBehaviour
{
public AudioClip amour;
    public AudioClip boy;
    public AudioClip boy2;
    public AudioClip mist;
    public AudioClip hum;
    public GameObject GuiText;
    public GameObject dia;
    public GameObject cam2;
    public GameObject cam1;
    public GameObject hero1;
    public GameObject hero2;
    public int conv;
    public GameObject am;
    public GameObject af;
public void Update (){
    // conv advances on every V release in any frame, whether or not a trigger is occupied. Entering
    // f or k2 starts it at 0, and exits from f and from k1 to k4 put it back to 0.
    if (Input.GetKeyUp ("v")) conv +=1 ;//on avance d'un dialogue
   
}
 public void OnTriggerEnter(Collider objetInfo)//on rentre dans un trigger
{
  if (objetInfo.gameObject.tag=="a")//si on rentre dans le trigger
{
    // audio is the AudioSource on this object, and PlayOneShot lets clips overlap.
    audio.PlayOneShot(mist);
   dia.active =true;
   
   GuiText.active =true;
   GuiText.GetComponent<GUIText>().text ="Hello, Fairy! Find Romeo and Juliette!" ;
}
  if (objetInfo.gameObject.tag=="b")//change le element des tags pour le dialog au bon moment(deux etat)
{ 
audio.PlayOneShot(amour);
    // If am is the collider that touched b, the c check below sees the new tag in this same call.
    am.tag ="c";
   
}
  if (objetInfo.gameObject.tag=="c")
{ 
 audio.PlayOneShot(mist);
   dia.active =true;
    GuiText.active =true;
     GuiText.GetComponent<GUIText>().text ="Help Romeo and Juliette to make a baby!" ;
 
}
   if (objetInfo.gameObject.tag=="d")
{ 
  Application.LoadLevel("jardinB");
 
}
   if (objetInfo.gameObject.tag=="e")
{ 
    audio.PlayOneShot(boy);
     dia.active =true;
      GuiText.active =true;
       GuiText.GetComponent<GUIText>().text ="Make a baby? But... I need water." ;
  
}
    if (objetInfo.gameObject.tag=="k1")
{ 
    audio.PlayOneShot(boy);
     dia.active =true;
      GuiText.active =true;
       GuiText.GetComponent<GUIText>().text ="No Milk, fairy bad! I need a water." ;
  
}
    if (objetInfo.gameObject.tag=="k3")
{ 
 audio.PlayOneShot(boy);
     dia.active =true;
      GuiText.active =true;
       GuiText.GetComponent<GUIText>().text ="Hehe! I dont like a alcool! I need a water." ;
  
}
  // No text is set here. OnTriggerStay writes it from conv while the collider stays inside.
  if (objetInfo.gameObject.tag=="k2")//change de perso
{ 
   conv =0;
   audio.PlayOneShot(boy2);
     dia.active =true;
      GuiText.active =true;
       
}
if (objetInfo.gameObject.tag=="k4")
{ 
 audio.PlayOneShot(boy2);
     dia.active =true;
      GuiText.active =true;
       GuiText.GetComponent<GUIText>().text ="Good Travel!" ;
  
}
if (objetInfo.gameObject.tag=="f")//on pose la question on change l'option de reponse et on lance la question en fonction
{
    conv =0;
    audio.PlayOneShot(hum);
     dia.active =true;
      GuiText.active =true;//active le guitext
   
}
 if (objetInfo.gameObject.tag=="g")
{
  Application.LoadLevel("jardinC"); //charge la scene jardinC
}
 if (objetInfo.gameObject.tag=="j")
{
  Application.LoadLevel("jardinE"); //charge la scene jardinE
}

}
/// <summary>
/// The branch is picked by the tag at the moment of leaving, so an object retagged while inside
/// leaves under its new tag.
/// </summary>
public void OnTriggerExit(Collider objetInfo)//on sort d'un trigger
{
   if (objetInfo.gameObject.tag=="a")
{ 
    dia.active =false;
      GuiText.active =false; 
}
     if (objetInfo.gameObject.tag=="c")
{ 
    dia.active =false;
      GuiText.active =false; 
      Destroy(af);
}
   if (objetInfo.gameObject.tag=="e")
{ 
    dia.active =false;
      GuiText.active =false; 
      Destroy(af);
}
    if (objetInfo.gameObject.tag=="f")
{ 
    dia.active =false;
      GuiText.active =false;
      conv =0;
}
    if (objetInfo.gameObject.tag=="k1")
{ 
    dia.active =false;
      GuiText.active =false;
      conv =0; 
}
      if (objetInfo.gameObject.tag=="k2")
{ 
    dia.active =false;
      GuiText.active =false;
      conv =0; 
}
       if (objetInfo.gameObject.tag=="k3")
{ 
    dia.active =false;
      GuiText.active =false;
      conv =0; 
}
      if (objetInfo.gameObject.tag=="k4")
{ 
    dia.active =false;
      GuiText.active =false;
      conv =0; 
}
 
}
public void OnTriggerStay(Collider objetInfo)//reste dans un trigger
{

 if (objetInfo.gameObject.tag =="f")//on reste dans le trigger avec le tag f
{if (conv == 0) GuiText.GetComponent<GUIText>().text = "Hum... What's your desire? Press V" ;//on pose la question

if(conv ==  1)//je change le dialog pour avoir les bonnes reponses
{
GuiText.GetComponent<GUIText>().text = "1-Milk 2-H2O 3-Cervoise";//question
// All three key checks run in one call. Holding several keys applies each in the order 1, 2, 3, so
// the last key held sets am.tag.
if (Input.GetKey(KeyCode.Alpha1))//si on appuie sur 1
{  am.tag ="k1";//on remplace le tag permanant
dia.active =false;
   GuiText.active =false;
        conv = 0;
        }
        if (Input.GetKey(KeyCode.Alpha2))//si la reponse est bonne
{  dia.active =false;
   GuiText.active =false;
        conv = 0;
        am.tag ="k2";//on debut la conversation avec set amant
        }
        if (Input.GetKey(KeyCode.Alpha3))//si on appuie sur 3
{  am.tag ="k3";//on remplace le tag permanant
dia.active =false;
   GuiText.active =false;
        conv = 0;
        }
        
}//je change le dialog pour avoir les bonnes reponses
  // Worked wrap: V takes conv from 1 to 2, this line resets it to 0, and the question shows again.
  if(conv ==  2) conv = 0;
}
    if (objetInfo.gameObject.tag =="k2")//on reste dans le trigger avec le tag k2
{if (conv == 0) GuiText.GetComponent<GUIText>().text = "Hum... Thank! Good Water! Press V" ;//on pose la question

if (conv ==  1) GuiText.GetComponent<GUIText>().text = "Ok! I would help you, fairy bad! Press V"  ;//je change le dialog pour avoir les bonnes reponses
if (conv ==  2) GuiText.GetComponent<GUIText>().text = "I have the magic grass, for... Press V"  ;//je change le dialog pour avoir les bonnes reponses
if(conv == 3)//je change le dialog pour avoir les bonnes reponses
{
GuiText.GetComponent<GUIText>().text = "1-Be little-mini 2-Be very GEANT 3-Be cool POWER" ;  //question
// Choice 1 swaps hero1 for hero2 and cam1 for cam2 and retags am to k4. It leaves conv and the
// dialogue as they are.
if (Input.GetKey(KeyCode.Alpha1))//si la reponse est bonne
{
am.tag ="k4";
  hero2.active =true;
  hero1.active =false;
  cam2.active =true;
  cam1.active =false;
        }
      
        if (Input.GetKey(KeyCode.Alpha2))  Application.LoadLevel("jardinOver");//chargement du niveau jardinOver
        
        if (Input.GetKey(KeyCode.Alpha3)) Application.LoadLevel("jardinOver");//chargement du niveau jardinOver
}  //je change le dialog pour avoir les bonnes reponses
  if(conv ==  4) conv = 0;
//fin du dialog
}
}
}
