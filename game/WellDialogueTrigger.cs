/*
 * Shows villager dialogue while the player's collider is inside tagged trigger zones, and runs
 * three multi-step conversations that the space key advances. OnTriggerEnter shows the dialogue
 * and menu objects and fills the dialogue with a fixed line chosen by the zone's tag.
 * OnTriggerExit hides them again. Update records space releases in spaceUp, and OnTriggerStay
 * consumes them to step the shared counter conv through the k15, cil4 and cil5 conversations.
 * Those conversations retag the bar and HomeObject, so which conversation a zone runs depends on
 * what was already said, and the cil5 one can load another scene.
 */
using UnityEngine;

public class WellDialogueTrigger : MonoBehaviour {

	/// <summary>
	/// Needs a GUIText component, because every handler writes its text through GetComponent; it is
	/// always shown or hidden together with menu.
	/// </summary>
	public GameObject DialogueObject;
	public GameObject menu;
	/// <summary>
	/// Step of whichever multi-step conversation is running. The k15, cil4 and cil5 branches all
	/// share it, and only leaving those three zones or finishing a conversation sets it back to 0.
	/// </summary>
	public int conv=0;
	/// <summary>
	/// Retagged to cil4 by the k15 conversation, which makes its zone run the cil4 conversation
	/// from then on.
	/// </summary>
	public GameObject bar;
	/// <summary>
	/// Retagged to cil5 by the k15 and cil4 conversations, so its zone then runs the code
	/// conversation.
	/// </summary>
	public GameObject HomeObject;
	/// <summary>
	/// A space release seen by Update, kept until a physics step in a talk zone reads it.
	/// </summary>
	bool spaceUp;

	/// <summary>
	/// Input is polled per frame here rather than in OnTriggerStay because frames and physics steps
	/// don't match one to one, so a release caught by GetKeyUp in a frame with no physics step
	/// would otherwise be lost.
	/// </summary>
	void Update()
	{
		if(Input.GetKeyUp("space")) spaceUp=true;
	}
	/// <summary>
	/// Hides the dialogue and menu when leaving any listed zone; a tag that isn't listed does
	/// nothing.
	/// </summary>
	void OnTriggerExit(Collider objetInfo)
	{
			if(objetInfo.gameObject.tag=="k1")
		{
			// Deactivating both objects removes the dialogue from the screen; the text stays as it
			// was and is overwritten on the next entry.
			DialogueObject.active=false;
			menu.active=false;			
		}
		if(objetInfo.gameObject.tag=="k2")
		{
			DialogueObject.active=false;
			menu.active=false;			
		}
		if(objetInfo.gameObject.tag=="k3")
		{
			DialogueObject.active=false;
			menu.active=false;			
		}
		if(objetInfo.gameObject.tag=="k4")
		{
			DialogueObject.active=false;
			menu.active=false;			
		}
		if(objetInfo.gameObject.tag=="k5")
		{
			DialogueObject.active=false;
			menu.active=false;			
		}
		if(objetInfo.gameObject.tag=="k6")
		{
			DialogueObject.active=false;
			menu.active=false;			
		}
		if(objetInfo.gameObject.tag=="k7")
		{
			DialogueObject.active=false;
			menu.active=false;			
		}
		if(objetInfo.gameObject.tag=="k8")
		{
			DialogueObject.active=false;
			menu.active=false;			
		}
		if(objetInfo.gameObject.tag=="k9")
		{
			DialogueObject.active=false;
			menu.active=false;			
		}
		if(objetInfo.gameObject.tag=="k10")
		{
			DialogueObject.active=false;
			menu.active=false;			
		}
		if(objetInfo.gameObject.tag=="k11")
		{
			DialogueObject.active=false;
			menu.active=false;			
		}
		if(objetInfo.gameObject.tag=="k12")
		{
			DialogueObject.active=false;
			menu.active=false;			
		}
		if(objetInfo.gameObject.tag=="k13")
		{
			DialogueObject.active=false;
			menu.active=false;			
		}
		if(objetInfo.gameObject.tag=="k14")
		{
			DialogueObject.active=false;
			menu.active=false;			
		}

			if(objetInfo.gameObject.tag=="k15")
		{
			DialogueObject.active=false;
			menu.active=false;			
			// Leaving a multi-step zone restarts its conversation at step 0; the single-line zones
			// leave conv as it is.
			conv=0;
		}
				if(objetInfo.gameObject.tag=="k16")
		{
			DialogueObject.active=false;
			menu.active=false;			
		}
				if(objetInfo.gameObject.tag=="k17")
		{
			DialogueObject.active=false;
			menu.active=false;			
		}
				if(objetInfo.gameObject.tag=="k18")
		{
			DialogueObject.active=false;
			menu.active=false;			
		}
		if(objetInfo.gameObject.tag=="k19")
		{
			DialogueObject.active=false;
			menu.active=false;			
		}
				if(objetInfo.gameObject.tag=="k20")
		{
			DialogueObject.active=false;
			menu.active=false;			
		}
		
		
		if(objetInfo.gameObject.tag=="cil2")
		{
			DialogueObject.active=false;
			menu.active=false;			
		}
		if(objetInfo.gameObject.tag=="cil3")
		{
			DialogueObject.active=false;
			menu.active=false;			
		}
		if(objetInfo.gameObject.tag=="cil")
		{
			DialogueObject.active=false;
			menu.active=false;			
		}
		if(objetInfo.gameObject.tag=="cil4")
		{
			DialogueObject.active=false;
			menu.active=false;			
			conv=0;
		}
		if(objetInfo.gameObject.tag=="cil5")
		{
			DialogueObject.active=false;
			menu.active=false;			
			conv=0;
		}
		
		if(objetInfo.gameObject.tag=="etoile")
		{
			DialogueObject.active=false;
			menu.active=false;			
		}
		if(objetInfo.gameObject.tag=="etoile2")
		{
			DialogueObject.active=false;
			menu.active=false;			
		}
		if(objetInfo.gameObject.tag=="etoile3")
		{
			DialogueObject.active=false;
			menu.active=false;			
		}
		if(objetInfo.gameObject.tag=="etoile4")
		{
			DialogueObject.active=false;
			menu.active=false;			
		}
		if(objetInfo.gameObject.tag=="etoile5")
		{
			DialogueObject.active=false;
			menu.active=false;			
		}
				if(objetInfo.gameObject.tag=="etoile6")
		{
			DialogueObject.active=false;
			menu.active=false;			
		}
		if(objetInfo.gameObject.tag=="etoile1b")
		{
			DialogueObject.active=false;
			menu.active=false;			
		}
		if(objetInfo.gameObject.tag=="etoile7")
		{
			DialogueObject.active=false;
			menu.active=false;			
		}
		if(objetInfo.gameObject.tag=="etoile8")
		{
			DialogueObject.active=false;
			menu.active=false;			
		}
		if(objetInfo.gameObject.tag=="etoile9")
		{
			DialogueObject.active=false;
			menu.active=false;			
		}		
	}
	

		/// <summary>
		/// Fills the dialogue for single-line zones; k15, cil4 and cil5 have no branch here, so
		/// their text is set by OnTriggerStay on the following physics steps.
		/// </summary>
		void OnTriggerEnter(Collider objetInfo)
	{
		// Drops any release recorded before entering, so pressing space outside a zone can't
		// advance a conversation the moment the player arrives.
		spaceUp=false;



		
		if(objetInfo.gameObject.tag=="k1")
		{
			DialogueObject.active=true;
			menu.active=true;
			// Several tags share identical lines, such as k11, k13 and k20, and each branch writes
			// its own copy.
			DialogueObject.GetComponent<GUIText>().text="Men are in the fields or digging wells.";
		}
		if(objetInfo.gameObject.tag=="k2")
		{
			DialogueObject.active=true;
			menu.active=true;
			DialogueObject.GetComponent<GUIText>().text="Access to wells is prohibited. It's too dangerous! ";
		}
		if(objetInfo.gameObject.tag=="k3")
		{
			DialogueObject.active=true;
			menu.active=true;
			DialogueObject.GetComponent<GUIText>().text="I just sold a green apple to a woman. I was suspicious to know!";
		}
		if(objetInfo.gameObject.tag=="k4")
		{
			DialogueObject.active=true;
			menu.active=true;
			DialogueObject.GetComponent<GUIText>().text="Access to wells is prohibited. It's too dangerous!";
		}
		if(objetInfo.gameObject.tag=="k5")
		{
			DialogueObject.active=true;
			menu.active=true;
			DialogueObject.GetComponent<GUIText>().text=" They dig wells partient elsewhere.";
		}
		if(objetInfo.gameObject.tag=="k6")
		{
			DialogueObject.active=true;
			menu.active=true;
			DialogueObject.GetComponent<GUIText>().text=" My father work in the forge, in campan.";
		}
		if(objetInfo.gameObject.tag=="k7")
		{
			DialogueObject.active=true;
			menu.active=true;
			DialogueObject.GetComponent<GUIText>().text="Many men died in the well!";
		}

		if(objetInfo.gameObject.tag=="k8")
		{
			DialogueObject.active=true;
			menu.active=true;
			DialogueObject.GetComponent<GUIText>().text=" They dig wells partient elsewhere!";
		}

		if(objetInfo.gameObject.tag=="k9")
		{
			DialogueObject.active=true;
			menu.active=true;
			DialogueObject.GetComponent<GUIText>().text="We lost our king!";
		}

		if(objetInfo.gameObject.tag=="k10")
		{
			DialogueObject.active=true;
			menu.active=true;
			DialogueObject.GetComponent<GUIText>().text="The men tried to kill the monster at the bottom of the well!";
		}

		if(objetInfo.gameObject.tag=="k11")
		{
			DialogueObject.active=true;
			menu.active=true;
			DialogueObject.GetComponent<GUIText>().text="I'm dry. There are clouds. But it never rains!";
		}


		if(objetInfo.gameObject.tag=="k12")
		{
			DialogueObject.active=true;
			menu.active=true;
			DialogueObject.GetComponent<GUIText>().text="Code? To the well? You really want to go into the pit?";
		}

		if(objetInfo.gameObject.tag=="k13")
		{
			DialogueObject.active=true;
			menu.active=true;
			DialogueObject.GetComponent<GUIText>().text="I'm dry. There are clouds. But it never rains!";

	}

		if(objetInfo.gameObject.tag=="k14")
		{
			DialogueObject.active=true;
			menu.active=true;
			DialogueObject.GetComponent<GUIText>().text="Nobody knows what to do! We try to poison him.";

				}

		
		if(objetInfo.gameObject.tag=="k16")
		{
			DialogueObject.active=true;
			menu.active=true;
			DialogueObject.GetComponent<GUIText>().text="There is a monster in the bottom of the well.";
			

		}

		if(objetInfo.gameObject.tag=="k17")
		{
			DialogueObject.active=true;
			menu.active=true;
			DialogueObject.GetComponent<GUIText>().text="There is a monster in the bottom of the well.";


		}

		if(objetInfo.gameObject.tag=="k18")
		{
			DialogueObject.active=true;
			menu.active=true;
			DialogueObject.GetComponent<GUIText>().text="There is a monster in the bottom of the well.";


		}
		
		if(objetInfo.gameObject.tag=="k19")
		{
			DialogueObject.active=true;
			menu.active=true;
			DialogueObject.GetComponent<GUIText>().text="Some believe he fled, others think it is also dead in the well.";
			
		}

		
		if(objetInfo.gameObject.tag=="k20")
		{
			DialogueObject.active=true;
			menu.active=true;
			DialogueObject.GetComponent<GUIText>().text="I'm dry. There are clouds. But it never rains!";
			
		}

// cil2 and cil3 take the fixed-line path and never touch conv.
if(objetInfo.gameObject.tag=="cil2")
		{
			DialogueObject.active=true;
			menu.active=true;
			DialogueObject.GetComponent<GUIText>().text="Code? No! I dont know! Sorry!";


		}

		if(objetInfo.gameObject.tag=="cil3")
		{
			DialogueObject.active=true;
			menu.active=true;
			DialogueObject.GetComponent<GUIText>().text="He killed 12 men and the king.";
			
			
		}

		if(objetInfo.gameObject.tag=="cil")
		{
			DialogueObject.active=true;
			menu.active=true;
			DialogueObject.GetComponent<GUIText>().text="I have a brother giant, yes!";
			
			
		}

		// Each etoile zone only ever shows one fixed line and leaves conv unchanged.
		if(objetInfo.gameObject.tag=="etoile")
		{
			DialogueObject.active=true;
			menu.active=true;
			DialogueObject.GetComponent<GUIText>().text="The code?? I listen!";
			
			
		}
		
		if(objetInfo.gameObject.tag=="etoile2")
		{
			DialogueObject.active=true;
			menu.active=true;
			DialogueObject.GetComponent<GUIText>().text="You need to get out? Not? This is good!";
			
			
		}
		if(objetInfo.gameObject.tag=="etoile3")
		{
			DialogueObject.active=true;
			menu.active=true;
			DialogueObject.GetComponent<GUIText>().text="He killed 12 men and the king.";
			
			
		}
		if(objetInfo.gameObject.tag=="etoile4")
		{
			DialogueObject.active=true;
			menu.active=true;
			DialogueObject.GetComponent<GUIText>().text="Men are in the fields or digging wells.";
			
			
		}
		if(objetInfo.gameObject.tag=="etoile5")
		{
			DialogueObject.active=true;
			menu.active=true;
			DialogueObject.GetComponent<GUIText>().text="He killed 12 men and the king!";
			
			
		}
		
		if(objetInfo.gameObject.tag=="etoile6")
		{
			DialogueObject.active=true;
			menu.active=true;
			DialogueObject.GetComponent<GUIText>().text="He killed 12 men and the king.";
			
			
		}

		
if(objetInfo.gameObject.tag=="etoile1b")
{
	DialogueObject.active=true;
	menu.active=true;
	DialogueObject.GetComponent<GUIText>().text="I am working in a giant forest. I pull trees.";
	
}
		
		
		if(objetInfo.gameObject.tag=="etoile7")
		{
			DialogueObject.active=true;
			menu.active=true;
			DialogueObject.GetComponent<GUIText>().text="Nobody knows what to do! We try to poison him.";
			
			
		}
		

		
		
	}

	/// <summary>
	/// Runs on every physics step while inside a zone; each space release kept by Update is read
	/// by one step only.
	/// </summary>
	void OnTriggerStay(Collider objetInfo)
		{

	
		// Code conversation: step 0 prompts, step 2 offers four choices, and step 3 closes.
		if(objetInfo.gameObject.tag=="cil5")
		{
			DialogueObject.active=true;
			menu.active=true;
			if(conv==0) DialogueObject.GetComponent<GUIText>().text="The code? Press SPACE";
			// The release is consumed before the step checks below, so the new step's text is
			// written in the same physics step. For example, at conv 1 one release makes conv 2
			// and the choices appear at once.
			if(spaceUp) { spaceUp=false; conv=conv+1; }
			
			
			// Step 1 has no branch here, so the prompt from step 0 stays on screen until the next
			// release.
			if(conv==2) 
			{
				DialogueObject.GetComponent<GUIText>().text="1-652390 2-662390 3-659390 4-952390 ";
				// GetKey tests a held key, so the scene loads on any physics step in this zone
				// while a number key is held at step 2; only key 1 loads campagne50, and keys 2 to
				// 4 all load campagne20.
				if(Input.GetKey(KeyCode.Alpha1)) Application.LoadLevel("campagne50");
				if(Input.GetKey(KeyCode.Alpha2)) Application.LoadLevel("campagne20");
				if(Input.GetKey(KeyCode.Alpha3)) Application.LoadLevel("campagne20");
				if(Input.GetKey(KeyCode.Alpha4)) Application.LoadLevel("campagne20");
				
				
			}


			// Reaching step 3 hides the dialogue and restarts at 0, so a further stay shows the
			// prompt again.
			if(conv==3) 

				
			{
				conv=0;
				DialogueObject.active=false;
				menu.active=false;
				
			}
			
		}
		
		
		// Reached after k15 retags the bar; step 2 retags HomeObject, and step 4 closes.
		if(objetInfo.gameObject.tag=="cil4")
		{
			DialogueObject.active=true;
			menu.active=true;
			if(conv==0) DialogueObject.GetComponent<GUIText>().text="Jess? Ok! Press SPACE.";
			// As in the cil5 branch, at most one release is consumed per physics step, so conv
			// rises by at most 1 per step.
			if(spaceUp) { spaceUp=false; conv=conv+1; }
			
			
			if(conv==1) 
				

			{
				DialogueObject.GetComponent<GUIText>().text="You want go in the pit?";

				
			}
			
			if(conv==2) 
			{
				DialogueObject.GetComponent<GUIText>().text="Ok! The code : 652390";
				// Written on every physics step while conv is 2, not just once; the repeated
				// assignment leaves the same tag.
				HomeObject.tag="cil5";
			}
			

			if(conv==3) 
			{
				DialogueObject.GetComponent<GUIText>().text="But... You run a your dead!";
				
			}



			// Step 4 closes the dialogue, but with conv back at 0 the next physics step inside the
			// zone reactivates both objects at the top of this branch and shows the prompt again.
			if(conv==4) 

				
			{
				conv=0;
				DialogueObject.active=false;
				menu.active=false;
				
			}
			
		}
// Starting conversation: step 1 retags the bar to cil4 and step 2 retags HomeObject to cil5, so
// reaching step 2 unlocks both other conversations even if the player leaves before step 4.
if(objetInfo.gameObject.tag=="k15")
		{
			DialogueObject.active=true;
			menu.active=true;
			if(conv==0) DialogueObject.GetComponent<GUIText>().text="Code? Hum... I would see Cloud bar! Press SPACE.";
			// Example: entering gives conv 0, three releases inside the zone bring it to 3 and
			// show "...", and a fourth closes the dialogue.
			if(spaceUp) { spaceUp=false; conv=conv+1; }


			if(conv==1) 
				
				
			{
				DialogueObject.GetComponent<GUIText>().text="My name : Jess!";
				// Written on every physics step at step 1; the bar's own zone only changes
				// behaviour once the player stands in it.
				bar.tag="cil4";


			}


			if(conv==2) 
			{
				DialogueObject.GetComponent<GUIText>().text="I dont forget!";
				HomeObject.tag="cil5";


			}
			if(conv==3) 
			{
				DialogueObject.GetComponent<GUIText>().text="...";
				

				
			}
			if(conv==4) 
				
				
			{
				conv=0;
				DialogueObject.active=false;
				menu.active=false;
				
			}
			
		}
	}
}
