using UnityEngine;
[System.Serializable]
public class CatConversation : MonoBehaviour
{
public int conv = 1;
    public GameObject GuiText;
    public GameObject dia;
    public GameObject cube;
    public GameObject sphere;
    public GameObject cylindre;
    public GameObject box;
    public int chang;
    public GameObject bill;
    // A V release seen by Update, kept until a physics step in the k1 zone reads it.
    bool vUp;
public void Start (){// demarrage du programme (tourne une fois)
}
public void Update (){//tourne a chaque image
    if (Input.GetKeyUp ("v")) vUp = true;
}
public void OnTriggerEnter(Collider objetInfo)//on rentre dans un trigger
{
 vUp = false;
 if (objetInfo.gameObject.tag =="k1")//on rentre dans le trigger avec le tag k1
{  dia.active =true;
    GuiText.active =true;//active le guitext
}
  if (objetInfo.gameObject.tag =="k2")//on rentre dans le trigger avec le tag k2
{
  if (chang==0)
   {
   cube.active =true;
   cylindre.active =false;
   sphere.active = false;//on desactive layeurs
   }
     if (chang==1)
{
    cube.active =false;
   cylindre.active =true;
   sphere.active = false;//on desactive layeurs
   
}
  if (chang==2)
  {
    cube.active =false;
   cylindre.active =false;
   sphere.active = true;
}
  // Worked cycle: chang 0, 1 and 2 show cube, cylinder and sphere. At 3 and 4 nothing changes. At
  // 4 it drops to 0 after the checks, and the exit then makes it 1.
  if (chang>3) chang=0;
 
 }
  if (objetInfo.gameObject.tag =="k3")//on rentre dans le trigger avec le tag k3
{
     sphere.active = false;
   box.active = false;//on desactive layeurs
   // If bill is the collider that touched k3, the k4 check below sees the new tag in this same
   // call and loads cat2 at once.
   bill.tag ="k4";
}
if (objetInfo.gameObject.tag =="k4")//on rentre dans le trigger avec le tag k4
{
   Application.LoadLevel("cat2");
}
 
}
public void OnTriggerStay(Collider objetInfo)//reste dans le trigger
{
    if (objetInfo.gameObject.tag =="k1")//on reste dans le trigger avec le tag k1
{
    // conv starts at 1 so the first line shows without a key press. The value 0, set on exit or at
    // the end, matches no line, so the old text stays until V makes it 1.
    if (vUp) { vUp = false; conv +=1 ; }//on avance d'un dialogue
 if (conv == 1) GuiText.GetComponent<GUIText>().text = "You bother us. What do you want?  Press V" ;//modifie le dialog
     if (conv == 2) GuiText.GetComponent<GUIText>().text = "You lost your red cat? Press V" ;//modifie le dialog
         if (conv == 3) GuiText.GetComponent<GUIText>().text = "It is not under our table?  Press V" ;//modifie le dialog
             if (conv == 4) GuiText.GetComponent<GUIText>().text = "Brought us our ball, and we'll see.  Press V" ;//modifie le dialog
                  if (conv == 5)
                  {
                    dia.active =false;
   GuiText.active =false;
   conv = 0;
                  // on active les element de l'enigme
                  box.active = true;
                  }
                  
                 
}
   
}
public void OnTriggerExit(Collider objetInfo)//on quitte un trigger
{
 if (objetInfo.gameObject.tag =="k1")//on quitte le trigger avec le tag k1
{
     dia.active =false;
   GuiText.active =false;
    conv = 0;
}
if (objetInfo.gameObject.tag =="k2")//on quitte le trigger avec le tag k2
{
    chang +=1;
}

}

}
