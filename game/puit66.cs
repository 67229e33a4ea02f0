/*
 * Shows one line of village dialogue while this object is inside a tagged trigger, using a single
 * shared GUIText object and a menu object that are switched on and off together. OnTriggerEnter
 * activates both and writes the zone's line, and OnTriggerExit deactivates both without clearing
 * the text. The last line therefore stays in the GUIText until the next entry overwrites it. The
 * two handlers keep separate tag lists: k15, cil4, cil5, etoile8 and etoile9 appear only on exit,
 * and red only on entry, where it loads campagne70 instead of showing text.
 */
using System;
using UnityEngine;

/// <summary>
/// Village dialogue zones: each tagged trigger shows one fixed line on entry and hides the dialogue
/// on exit.
/// </summary>
[Serializable]
public class puit66 : MonoBehaviour
{
	/// <summary>
	/// Must carry a GUIText component, because every entry branch casts
	/// GetComponent(typeof(GUIText)) and sets its text; without one, that assignment throws a
	/// NullReferenceException.
	/// </summary>
	public GameObject dialogueObject;

	/// <summary>
	/// Only ever switched on and off in step with dialogueObject; nothing in this class reads its
	/// state.
	/// </summary>
	public GameObject menu;

	/// <summary>
	/// Every listed exit clears both objects whichever zone set the text. If two zones overlap,
	/// leaving one hides the line from the other while the player is still inside it.
	/// </summary>
	public virtual void OnTriggerExit(Collider objetInfo)
	{
		// Tags are exact, case-sensitive matches. An object has one tag, so at most one branch
		// runs per call.
		if (objetInfo.gameObject.tag == "k1")
		{
			// Deactivating hides the object but leaves its text as it was, and the next entry
			// rewrites the text before activating it again.
			dialogueObject.active = false;
			menu.active = false;
		}
		if (objetInfo.gameObject.tag == "k2")
		{
			dialogueObject.active = false;
			menu.active = false;
		}
		if (objetInfo.gameObject.tag == "k3")
		{
			dialogueObject.active = false;
			menu.active = false;
		}
		if (objetInfo.gameObject.tag == "k4")
		{
			dialogueObject.active = false;
			menu.active = false;
		}
		if (objetInfo.gameObject.tag == "k5")
		{
			dialogueObject.active = false;
			menu.active = false;
		}
		if (objetInfo.gameObject.tag == "k6")
		{
			dialogueObject.active = false;
			menu.active = false;
		}
		if (objetInfo.gameObject.tag == "k7")
		{
			dialogueObject.active = false;
			menu.active = false;
		}
		if (objetInfo.gameObject.tag == "k8")
		{
			dialogueObject.active = false;
			menu.active = false;
		}
		if (objetInfo.gameObject.tag == "k9")
		{
			dialogueObject.active = false;
			menu.active = false;
		}
		if (objetInfo.gameObject.tag == "k10")
		{
			dialogueObject.active = false;
			menu.active = false;
		}
		if (objetInfo.gameObject.tag == "k11")
		{
			dialogueObject.active = false;
			menu.active = false;
		}
		if (objetInfo.gameObject.tag == "k12")
		{
			dialogueObject.active = false;
			menu.active = false;
		}
		if (objetInfo.gameObject.tag == "k13")
		{
			dialogueObject.active = false;
			menu.active = false;
		}
		if (objetInfo.gameObject.tag == "k14")
		{
			dialogueObject.active = false;
			menu.active = false;
		}
		if (objetInfo.gameObject.tag == "k15")
		{
			dialogueObject.active = false;
			menu.active = false;
		}
		if (objetInfo.gameObject.tag == "k16")
		{
			dialogueObject.active = false;
			menu.active = false;
		}
		if (objetInfo.gameObject.tag == "k17")
		{
			dialogueObject.active = false;
			menu.active = false;
		}
		if (objetInfo.gameObject.tag == "k18")
		{
			dialogueObject.active = false;
			menu.active = false;
		}
		if (objetInfo.gameObject.tag == "k19")
		{
			dialogueObject.active = false;
			menu.active = false;
		}
		if (objetInfo.gameObject.tag == "k20")
		{
			dialogueObject.active = false;
			menu.active = false;
		}
		// The cil exits run cil2, cil3, cil, cil4, cil5, and the plain cil tag is its own exact
		// tag, not a prefix that also matches cil2 or the others.
		if (objetInfo.gameObject.tag == "cil2")
		{
			dialogueObject.active = false;
			menu.active = false;
		}
		if (objetInfo.gameObject.tag == "cil3")
		{
			dialogueObject.active = false;
			menu.active = false;
		}
		if (objetInfo.gameObject.tag == "cil")
		{
			dialogueObject.active = false;
			menu.active = false;
		}
		// cil4 and cil5 have no entry branch, so these exits can only hide a line left visible by
		// another zone; on their own these zones show nothing.
		if (objetInfo.gameObject.tag == "cil4")
		{
			dialogueObject.active = false;
			menu.active = false;
		}
		if (objetInfo.gameObject.tag == "cil5")
		{
			dialogueObject.active = false;
			menu.active = false;
		}
		if (objetInfo.gameObject.tag == "etoile")
		{
			dialogueObject.active = false;
			menu.active = false;
		}
		if (objetInfo.gameObject.tag == "etoile2")
		{
			dialogueObject.active = false;
			menu.active = false;
		}
		if (objetInfo.gameObject.tag == "etoile3")
		{
			dialogueObject.active = false;
			menu.active = false;
		}
		if (objetInfo.gameObject.tag == "etoile4")
		{
			dialogueObject.active = false;
			menu.active = false;
		}
		if (objetInfo.gameObject.tag == "etoile5")
		{
			dialogueObject.active = false;
			menu.active = false;
		}
		if (objetInfo.gameObject.tag == "etoile6")
		{
			dialogueObject.active = false;
			menu.active = false;
		}
		// etoile1b is matched exactly like the rest, so an object tagged etoile1 falls through
		// every branch and neither shows nor hides text.
		if (objetInfo.gameObject.tag == "etoile1b")
		{
			dialogueObject.active = false;
			menu.active = false;
		}
		if (objetInfo.gameObject.tag == "etoile7")
		{
			dialogueObject.active = false;
			menu.active = false;
		}
		// etoile8 and etoile9 also appear only on this side, so entering them leaves the dialogue
		// as it was.
		if (objetInfo.gameObject.tag == "etoile8")
		{
			dialogueObject.active = false;
			menu.active = false;
		}
		if (objetInfo.gameObject.tag == "etoile9")
		{
			dialogueObject.active = false;
			menu.active = false;
		}
	}

	/// <summary>
	/// The branches are independent if statements rather than else-if, but because tags are
	/// exclusive, their order only affects how many tests run, not which line is shown.
	/// </summary>
	public virtual void OnTriggerEnter(Collider objetInfo)
	{
		// Entering red changes scene straight away, with no dialogue shown.
		if (objetInfo.gameObject.tag == "red")
		{
			// No exit branch handles red, and this branch leaves the dialogue objects untouched,
			// so a line already on screen stays visible when red is entered.
			Application.LoadLevel("campagne70");
		}
		// The text is set only on entry and never updated while the player stays inside.
		// Re-entering shows the same line again.
		if (objetInfo.gameObject.tag == "k1")
		{
			// Example with overlapping zones: while inside k1, entering k2 overwrites the text
			// with the wells line. Leaving k2 then hides it, and the k1 line does not return until
			// k1 is entered again, because nothing tracks which zones the player is still in.
			dialogueObject.active = true;
			menu.active = true;
			((GUIText)dialogueObject.GetComponent(typeof(GUIText))).text = "Men are in the fields or digging wells.";
		}
		if (objetInfo.gameObject.tag == "k2")
		{
			// k2 and k4 show the same sentence, differing only by a trailing space, so the two
			// zones look identical on screen.
			dialogueObject.active = true;
			menu.active = true;
			((GUIText)dialogueObject.GetComponent(typeof(GUIText))).text = "Access to wells is prohibited. It's too dangerous! ";
		}
		if (objetInfo.gameObject.tag == "k3")
		{
			dialogueObject.active = true;
			menu.active = true;
			((GUIText)dialogueObject.GetComponent(typeof(GUIText))).text = "A potion against the poison? Fountain... ";
		}
		if (objetInfo.gameObject.tag == "k4")
		{
			dialogueObject.active = true;
			menu.active = true;
			((GUIText)dialogueObject.GetComponent(typeof(GUIText))).text = "Access to wells is prohibited. It's too dangerous!";
		}
		if (objetInfo.gameObject.tag == "k5")
		{
			dialogueObject.active = true;
			menu.active = true;
			((GUIText)dialogueObject.GetComponent(typeof(GUIText))).text = " They dig wells partient elsewhere.";
		}
		if (objetInfo.gameObject.tag == "k6")
		{
			dialogueObject.active = true;
			menu.active = true;
			((GUIText)dialogueObject.GetComponent(typeof(GUIText))).text = "Go!";
		}
		if (objetInfo.gameObject.tag == "k7")
		{
			dialogueObject.active = true;
			menu.active = true;
			((GUIText)dialogueObject.GetComponent(typeof(GUIText))).text = "Many men died in the well!";
		}
		// k5 and k8 share a sentence that differs only in its final punctuation mark.
		if (objetInfo.gameObject.tag == "k8")
		{
			dialogueObject.active = true;
			menu.active = true;
			((GUIText)dialogueObject.GetComponent(typeof(GUIText))).text = " They dig wells partient elsewhere!";
		}
		if (objetInfo.gameObject.tag == "k9")
		{
			dialogueObject.active = true;
			menu.active = true;
			((GUIText)dialogueObject.GetComponent(typeof(GUIText))).text = "We lost our king!";
		}
		if (objetInfo.gameObject.tag == "k10")
		{
			dialogueObject.active = true;
			menu.active = true;
			((GUIText)dialogueObject.GetComponent(typeof(GUIText))).text = "The men tried to kill the monster at the bottom of the well!";
		}
		// k11, k13 and k20 show one identical line, so editing one of these texts leaves the other
		// two unchanged.
		if (objetInfo.gameObject.tag == "k11")
		{
			dialogueObject.active = true;
			menu.active = true;
			((GUIText)dialogueObject.GetComponent(typeof(GUIText))).text = "I'm dry. There are clouds. But it never rains!";
		}
		// k12 shows only an ellipsis, but it still activates both objects like every other line.
		if (objetInfo.gameObject.tag == "k12")
		{
			dialogueObject.active = true;
			menu.active = true;
			((GUIText)dialogueObject.GetComponent(typeof(GUIText))).text = "...";
		}
		if (objetInfo.gameObject.tag == "k13")
		{
			dialogueObject.active = true;
			menu.active = true;
			((GUIText)dialogueObject.GetComponent(typeof(GUIText))).text = "I'm dry. There are clouds. But it never rains!";
		}
		if (objetInfo.gameObject.tag == "k14")
		{
			dialogueObject.active = true;
			menu.active = true;
			((GUIText)dialogueObject.GetComponent(typeof(GUIText))).text = "You are crazy, beautiful stranger!";
		}
		// No entry branch here matches k15, so that zone shows no text of its own. Its exit still
		// hides whatever is on screen.
		if (objetInfo.gameObject.tag == "k16")
		{
			// k16, k17 and k18 show the same line, so moving from one of these zones into the next
			// rewrites identical text and the change is invisible.
			dialogueObject.active = true;
			menu.active = true;
			((GUIText)dialogueObject.GetComponent(typeof(GUIText))).text = "There is a monster in the bottom of the well.";
		}
		if (objetInfo.gameObject.tag == "k17")
		{
			dialogueObject.active = true;
			menu.active = true;
			((GUIText)dialogueObject.GetComponent(typeof(GUIText))).text = "There is a monster in the bottom of the well.";
		}
		if (objetInfo.gameObject.tag == "k18")
		{
			dialogueObject.active = true;
			menu.active = true;
			((GUIText)dialogueObject.GetComponent(typeof(GUIText))).text = "There is a monster in the bottom of the well.";
		}
		if (objetInfo.gameObject.tag == "k19")
		{
			dialogueObject.active = true;
			menu.active = true;
			((GUIText)dialogueObject.GetComponent(typeof(GUIText))).text = "Some believe he fled, others think it is also dead in the well.";
		}
		if (objetInfo.gameObject.tag == "k20")
		{
			dialogueObject.active = true;
			menu.active = true;
			((GUIText)dialogueObject.GetComponent(typeof(GUIText))).text = "I'm dry. There are clouds. But it never rains!";
		}
		if (objetInfo.gameObject.tag == "cil2")
		{
			dialogueObject.active = true;
			menu.active = true;
			((GUIText)dialogueObject.GetComponent(typeof(GUIText))).text = "For a sword, you go at the forge!";
		}
		// cil3 shares its sentence with etoile3 and etoile6, and etoile5 shows it with an
		// exclamation mark instead of a full stop.
		if (objetInfo.gameObject.tag == "cil3")
		{
			dialogueObject.active = true;
			menu.active = true;
			((GUIText)dialogueObject.GetComponent(typeof(GUIText))).text = "He killed 12 men and the king.";
		}
		if (objetInfo.gameObject.tag == "cil")
		{
			dialogueObject.active = true;
			menu.active = true;
			((GUIText)dialogueObject.GetComponent(typeof(GUIText))).text = "I have a brother giant, yes!";
		}
		// marche also reacts to the etoile tag on entry by loading mush26, while here the same tag
		// only shows a short line.
		if (objetInfo.gameObject.tag == "etoile")
		{
			dialogueObject.active = true;
			menu.active = true;
			((GUIText)dialogueObject.GetComponent(typeof(GUIText))).text = "!!!";
		}
		if (objetInfo.gameObject.tag == "etoile2")
		{
			dialogueObject.active = true;
			menu.active = true;
			((GUIText)dialogueObject.GetComponent(typeof(GUIText))).text = "You need to get out? Not? This is good!";
		}
		if (objetInfo.gameObject.tag == "etoile3")
		{
			dialogueObject.active = true;
			menu.active = true;
			((GUIText)dialogueObject.GetComponent(typeof(GUIText))).text = "He killed 12 men and the king.";
		}
		// etoile4 repeats the k1 sentence exactly.
		if (objetInfo.gameObject.tag == "etoile4")
		{
			dialogueObject.active = true;
			menu.active = true;
			((GUIText)dialogueObject.GetComponent(typeof(GUIText))).text = "Men are in the fields or digging wells.";
		}
		if (objetInfo.gameObject.tag == "etoile5")
		{
			dialogueObject.active = true;
			menu.active = true;
			((GUIText)dialogueObject.GetComponent(typeof(GUIText))).text = "He killed 12 men and the king!";
		}
		if (objetInfo.gameObject.tag == "etoile6")
		{
			dialogueObject.active = true;
			menu.active = true;
			((GUIText)dialogueObject.GetComponent(typeof(GUIText))).text = "He killed 12 men and the king.";
		}
		if (objetInfo.gameObject.tag == "etoile1b")
		{
			dialogueObject.active = true;
			menu.active = true;
			((GUIText)dialogueObject.GetComponent(typeof(GUIText))).text = "I am giant! I can't enter in the pit!";
		}
		if (objetInfo.gameObject.tag == "etoile7")
		{
			dialogueObject.active = true;
			menu.active = true;
			((GUIText)dialogueObject.GetComponent(typeof(GUIText))).text = "Nobody knows what to do! We try to poison him.";
		}
	}

	/// <summary>
	/// Main has no body, so all behaviour of this component comes from the two trigger callbacks.
	/// </summary>
	public virtual void Main()
	{
	}
}
