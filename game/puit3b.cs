using UnityEngine;
/// <summary>
/// Each villager or spot is recognised by the tag of the other collider. Every speaking branch
/// shows both dia and menu, and every exit branch hides both.
/// </summary>
[System.Serializable]
public class puit3b : MonoBehaviour
{
public GameObject dia;
    public GameObject menu;
    /// <summary>
    /// Every listed tag hides dia and menu the same way. Leaving any one of them hides the dialogue
    /// even if the other collider is still inside a second trigger. A tag added to OnTriggerEnter
    /// needs a branch here as well, or its line stays visible until some other listed trigger is
    /// left.
    /// </summary>
    public void OnTriggerExit(Collider objetInfo)//description des objets si on sort du trigger
{
     // These are separate ifs, not else-if. A collider has a single tag, so at most one branch
     // runs per call and the order of the checks does not matter.
     if (objetInfo.gameObject.tag =="k1")//ici la description des objets si on sort du trigger
{ dia.active =false;
menu.active =false;
   
   
}
     if (objetInfo.gameObject.tag =="k2")//ici la description des objets si on sort du trigger
{ dia.active =false;
menu.active =false;
   
   
}
     if (objetInfo.gameObject.tag =="k3")//ici la description des objets si on sort du trigger
{ dia.active =false;
menu.active =false;
   
   
}
     if (objetInfo.gameObject.tag =="k4")//ici la description des objets si on sort du trigger
{ dia.active =false;
menu.active =false;
   
   
}
     if (objetInfo.gameObject.tag =="k5")//ici la description des objets si on sort du trigger
{ dia.active =false;
menu.active =false;
   
   
}
    if (objetInfo.gameObject.tag =="k6")//ici la description des objets si on sort du trigger
{ dia.active =false;
menu.active =false;
   
   
}
    if (objetInfo.gameObject.tag =="k7")//ici la description des objets si on sort du trigger
{ dia.active =false;
menu.active =false;
   
   
}
    if (objetInfo.gameObject.tag =="k8")//ici la description des objets si on sort du trigger
{ dia.active =false;
menu.active =false;
   
   
}
    if (objetInfo.gameObject.tag =="k9")//ici la description des objets si on sort du trigger
{ dia.active =false;
menu.active =false;
   
   
}
    if (objetInfo.gameObject.tag =="k10")//ici la description des objets si on sort du trigger
{ dia.active =false;
menu.active =false;
   
   
}
     if (objetInfo.gameObject.tag =="k11")//ici la description des objets si on sort du trigger
{ dia.active =false;
menu.active =false;
   
   
}
    if (objetInfo.gameObject.tag =="k12")//ici la description des objets si on sort du trigger
{ dia.active =false;
menu.active =false;
   
   
}
    if (objetInfo.gameObject.tag =="k13")//ici la description des objets si on sort du trigger
{ dia.active =false;
menu.active =false;
   
   
}
    if (objetInfo.gameObject.tag =="k14")//ici la description des objets si on sort du trigger
{ dia.active =false;
menu.active =false;
   
   
}
    if (objetInfo.gameObject.tag =="k15")//ici la description des objets si on sort du trigger
{ dia.active =false;
menu.active =false;
   
   
}
    if (objetInfo.gameObject.tag =="k16")//ici la description des objets si on sort du trigger
{ dia.active =false;
menu.active =false;
   
   
}
     if (objetInfo.gameObject.tag =="k17")//ici la description des objets si on sort du trigger
{ dia.active =false;
menu.active =false;
   
   
}
    if (objetInfo.gameObject.tag =="k18")//ici la description des objets si on sort du trigger
{ dia.active =false;
menu.active =false;
   
   
}
    if (objetInfo.gameObject.tag =="k19")//ici la description des objets si on sort du trigger
{ dia.active =false;
menu.active =false;
   
   
}
    if (objetInfo.gameObject.tag =="k20")//ici la description des objets si on sort du trigger
{ dia.active =false;
menu.active =false;
   
   
}
// The cil and etoile tags follow the same rule as the k tags. Tag names are compared exactly, case
// included.
if (objetInfo.gameObject.tag =="cil2")//ici la description des objets si on sort du trigger
{ dia.active =false;
menu.active =false;
   
   
}
 if (objetInfo.gameObject.tag =="cil3")//ici la description des objets si on sort du trigger
{ dia.active =false;
menu.active =false;
   
   
} 
  if (objetInfo.gameObject.tag =="cil")//ici la description des objets si on sort du trigger
{ dia.active =false;
menu.active =false;
   
   
}
 if (objetInfo.gameObject.tag =="cil4")//ici la description des objets si on sort du trigger
{ dia.active =false;
menu.active =false;
   
   
}
 if (objetInfo.gameObject.tag =="cil5")//ici la description des objets si on sort du trigger
{ dia.active =false;
menu.active =false;
   
   
}
  if (objetInfo.gameObject.tag =="etoile")//ici la description des objets si on sort du trigger
{ dia.active =false;
menu.active =false;
   
   
}
  if (objetInfo.gameObject.tag =="etoile2")//ici la description des objets si on sort du trigger
{ dia.active =false;
menu.active =false;
   
   
} 
  if (objetInfo.gameObject.tag =="etoile3")//ici la description des objets si on sort du trigger
{ dia.active =false;
menu.active =false;
   
   
}
 if (objetInfo.gameObject.tag =="etoile4")//ici la description des objets si on sort du trigger
{ dia.active =false;
menu.active =false;
   
   
}
if (objetInfo.gameObject.tag =="etoile5")//ici la description des objets si on sort du trigger
{ dia.active =false;
menu.active =false;
   
   
}
 if (objetInfo.gameObject.tag =="etoile6")//ici la description des objets si on sort du trigger
{ dia.active =false;
menu.active =false;
   
   
}
 if (objetInfo.gameObject.tag =="etoile1b")//ici la description des objets si on sort du trigger
{ dia.active =false;
menu.active =false;
   
   
}
 if (objetInfo.gameObject.tag =="etoile7")//ici la description des objets si on sort du trigger
{ dia.active =false;
menu.active =false;
   
   
}
if (objetInfo.gameObject.tag =="etoile8")//ici la description des objets si on sort du trigger
{ dia.active =false;
menu.active =false;
   
   
}
if (objetInfo.gameObject.tag =="etoile9")//ici la description des objets si on sort du trigger
{ dia.active =false;
menu.active =false;
   
   
}
}
/// <summary>
/// Entering shows both objects and overwrites the text, so walking from one villager straight into
/// another replaces the line with no exit in between. Tags not listed here do nothing on entry.
/// </summary>
public void OnTriggerEnter(Collider objetInfo)//description des objets si on rentre dans le trigger
{
if (objetInfo.gameObject.tag =="k1")//description des objets
{ dia.active =true;
 menu.active =true;
// GetComponent returns null when dia has no GUIText, and setting text on that null reference
// throws a NullReferenceException.
dia.GetComponent<GUIText>().text="Men are in the fields or digging wells.";//on parle avec le citoyen
   
}
if (objetInfo.gameObject.tag =="k2")//description des objets
{ dia.active =true;
 menu.active =true;
// Several villagers share the same sentence, but each branch holds its own copy, so editing one
// leaves the others unchanged.
dia.GetComponent<GUIText>().text="Access to wells is prohibited. It's too dangerous! ";//on parle avec le citoyen
   
}
if (objetInfo.gameObject.tag =="k3")//description des objets
{ dia.active =true;
menu.active =true;
dia.GetComponent<GUIText>().text="A sword? A the Forge, my friend!";//on parle avec le citoyen
   
}
if (objetInfo.gameObject.tag =="k4")//description des objets
{ dia.active =true;
 menu.active =true;
dia.GetComponent<GUIText>().text="Access to wells is prohibited. It's too dangerous!";//on parle avec le citoyen
   
}
if (objetInfo.gameObject.tag =="k5")//description des objets
{ dia.active =true;
menu.active =true;
dia.GetComponent<GUIText>().text=" They dig wells partient elsewhere.";//on parle avec le citoyen
   
}
// k6 acts as a doorway. It loads scene campagne60 by name instead of speaking, and it leaves dia
// and menu as they are. The name must match a scene added to the build settings.
if (objetInfo.gameObject.tag =="k6")// on va dans le chateau
{Application.LoadLevel("campagne60");
}
 if (objetInfo.gameObject.tag =="k7")//description des objets
{ dia.active =true;
menu.active =true;
dia.GetComponent<GUIText>().text="Many men died in the well!";//on parle avec le citoyen
   
} 
if (objetInfo.gameObject.tag =="k8")//description des objets
{ dia.active =true;
 menu.active =true;
dia.GetComponent<GUIText>().text=" They dig wells partient elsewhere!";//on parle avec le citoyen
   
}
 if (objetInfo.gameObject.tag =="k9")//description des objets
{ dia.active =true;
menu.active =true;
dia.GetComponent<GUIText>().text="We lost our king!";//on parle avec le citoyen
   
}
if (objetInfo.gameObject.tag =="k10")//description des objets
{ dia.active =true;
menu.active =true;
dia.GetComponent<GUIText>().text="The men tried to kill the monster at the bottom of the well!";//on parle avec le citoyen
   
}
if (objetInfo.gameObject.tag =="k11")//description des objets
{ dia.active =true;
 menu.active =true;
dia.GetComponent<GUIText>().text="I'm dry. There are clouds. But it never rains!";//on parle avec le citoyen
   
}
if (objetInfo.gameObject.tag =="k12")//description des objets
{ dia.active =true;
menu.active =true;
dia.GetComponent<GUIText>().text="...";//on parle avec le citoyen
   
} 
if (objetInfo.gameObject.tag =="k13")//description des objets
{ dia.active =true;
 menu.active =true;
dia.GetComponent<GUIText>().text="I'm dry. There are clouds. But it never rains!";//on parle avec le citoyen
   
}
if (objetInfo.gameObject.tag =="k14")//description des objets
{ dia.active =true;
menu.active =true;
dia.GetComponent<GUIText>().text="Nobody knows what to do! We try to poison him.";//on parle avec le citoyen
   
}
if (objetInfo.gameObject.tag =="k16")//description des objets
{ dia.active =true;
menu.active =true;
dia.GetComponent<GUIText>().text="There is a monster in the bottom of the well.";//on parle avec le citoyen
   
}
 if (objetInfo.gameObject.tag =="k17")//description des objets
{ dia.active =true;
menu.active =true;
dia.GetComponent<GUIText>().text="There is a monster in the bottom of the well.";//on parle avec le citoyen
   
}
if (objetInfo.gameObject.tag =="k18")//description des objets
{ dia.active =true;
menu.active =true;
dia.GetComponent<GUIText>().text="There is a monster in the bottom of the well.";//on parle avec le citoyen
   
}
 if (objetInfo.gameObject.tag =="k19")//description des objets
{ dia.active =true;
 menu.active =true;
dia.GetComponent<GUIText>().text="Some believe he fled, others think it is also dead in the well.";//on parle avec le citoyen
   
}
 if (objetInfo.gameObject.tag =="k20")
{ dia.active =true;
menu.active =true;
dia.GetComponent<GUIText>().text="I'm dry. There are clouds. But it never rains!";
//on parle avec le citoyen
   
}
if (objetInfo.gameObject.tag =="cil2")//description des objets
{ dia.active =true;
 menu.active =true;
dia.GetComponent<GUIText>().text="For a sword, you go at the forge!";//on parle avec le citoyen
   
}
 if (objetInfo.gameObject.tag =="cil3")//description des objets
{ dia.active =true;
menu.active =true;
dia.GetComponent<GUIText>().text="He killed 12 men and the king.";//on parle avec le citoyen
   
} 
  if (objetInfo.gameObject.tag =="cil")//description des objets
{ dia.active =true;
 menu.active =true;
dia.GetComponent<GUIText>().text="I have a brother giant, yes!";//on parle avec le citoyen
   
}

 if (objetInfo.gameObject.tag =="etoile")//description des objets
{ dia.active =true;
 menu.active =true;
dia.GetComponent<GUIText>().text=" ...";//on parle avec le citoyen
   
}
  if (objetInfo.gameObject.tag =="etoile2")//description des objets
{ dia.active =true;
 menu.active =true;
dia.GetComponent<GUIText>().text="You need to get out? Not? This is good!";//on parle avec le citoyen
   
} 
  if (objetInfo.gameObject.tag =="etoile3")//description des objets
{ dia.active =true;
 menu.active =true;
dia.GetComponent<GUIText>().text="He killed 12 men and the king.";//on parle avec le citoyen
   
}
 if (objetInfo.gameObject.tag =="etoile4")//description des objets
{ dia.active =true;
 menu.active =true;
dia.GetComponent<GUIText>().text="Men are in the fields or digging wells.";//on parle avec le citoyen
   
}
if (objetInfo.gameObject.tag =="etoile5")//description des objets
{ dia.active =true;
 menu.active =true;
dia.GetComponent<GUIText>().text="He killed 12 men and the king!";//on parle avec le citoyen
   
}
 if (objetInfo.gameObject.tag =="etoile6")//description des objets
{ dia.active =true;
 menu.active =true;
dia.GetComponent<GUIText>().text="He killed 12 men and the king.";//on parle avec le citoyen
   
}
 if (objetInfo.gameObject.tag =="etoile1b")//description des objets
{ dia.active =true;
menu.active =true;
dia.GetComponent<GUIText>().text="I am working in a giant forest. I pull trees.";//on parle avec le citoyen
   
}
 if (objetInfo.gameObject.tag =="etoile7")//description des objets
{ dia.active =true;
menu.active =true;
dia.GetComponent<GUIText>().text="Nobody knows what to do! We try to poison him.";//on parle avec le citoyen
   
}
}
}
