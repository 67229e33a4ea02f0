/*
 * Runs the player character in a Unity scene. It plays sounds, spends and gains item counts, and
 * reacts to trigger colliders by their tag. The counts are named properties on an ItemStats
 * component of the object found as "item". Update reads number keys 1 to 5, each costing 3 of one
 * count and spawning effect prefabs; key 5 also starts a timed ghost state kept in noir.
 * OnTriggerEnter handles level exits, hazards, pickups and friend facing, OnTriggerStay handles
 * more hazards and the V-key dialogues, and OnTriggerExit closes those dialogues.
 */
using UnityEngine;
using System;
using Boo.Lang.Runtime;
using System.Collections;
using UnityScript.Lang;
[Serializable]
public class paperc : MonoBehaviour
{
	/// <summary>
	/// Assigned only in Main from GameObject.Find("item"). Every read or write of the ItemStats
	/// counts in Update and the trigger methods goes through it.
	/// </summary>
	private GameObject item1;
	/// <summary>
	/// Assigned only in Main from GameObject.Find("mus"); OnTriggerStay fetches its dont2
	/// component.
	/// </summary>
	private GameObject mus;
	public GameObject GuiText;
	public GameObject DialogueObject;
	/// <summary>
	/// Dialogue step counter shared by every etoile dialogue and by ouioui. Each V release in a
	/// zone adds one. It returns to 0 on that dialogue's closing step, on leaving a zone, or when
	/// ouioui times out.
	/// </summary>
	public int conv;
	public GameObject Friend1;
	public GameObject Friend2;
	public int bouche = 1;
	public Transform OrangePrefab;
	public Transform ScorePopup;
	public Transform gagne;
	public Transform pollen;
	public Transform pollen2;
	public Transform nuage2;
	public Transform YellowRock;
	public Transform BlueOrange;
	public Transform nuage;
	public GameObject miam;
	public GameObject miam2;
	public AudioClip monss;
	public GameObject star;
	public AudioClip cute;
	public AudioClip kada;
	public AudioClip StartSound;
	public AudioClip StarSound;
	public AudioClip saut;
	public AudioClip pouf;
	public AudioClip pier;
	public AudioClip gost;
	public AudioClip scorrr;
	public int vraie = 1;
	/// <summary>
	/// Read only in Update: while it is 2, Friend1's tag is set to "etoile1b" every frame, which
	/// opens that friend's dialogue in OnTriggerStay.
	/// </summary>
	public int FadeState = 1;
	/// <summary>
	/// Ghost state: 1 is normal, 2 while the key 5 effect runs. At 2, key 5 cannot start again and
	/// the mort3 hazard in OnTriggerStay does nothing.
	/// </summary>
	public int noir = 1;
	public Material blackm;
	/// <summary>
	/// HeroBody is the part whose material is swapped and which is destroyed on a level exit; hero
	/// is the object moved to the respawn point by the hazards.
	/// </summary>
	public GameObject HeroBody;
	public Material herom;
	public GameObject hero;
	public AudioClip FinishSound;
	public AudioClip morr;
	public paperc()
	{
		bouche = 1;
		vraie = 1;
		FadeState = 1;
		noir = 1;
	}

	public virtual void  Start()
	{
		audio.PlayOneShot(StartSound);
	}

	/// <summary>
	/// Ghost timer started by key 5, with a one second wait before each step. It shows miam2,
	/// counts its sprite column from 8 down to 0, hides it, then restores herom on HeroBody and
	/// sets noir to 1. There are 11 waits, so the black material stays about 11 seconds. noir can
	/// return to 1 earlier if Update sees noirr below 0, but the material still waits for this
	/// coroutine.
	/// </summary>
	public virtual IEnumerator  RunMiamCountdown()
	{
		yield return new WaitForSeconds(1);
		miam2.active = true;
		((sprite_compo)miam2.GetComponent(typeof(sprite_compo))).colNumber = 8;
		yield return new WaitForSeconds(1);
		((sprite_compo)miam2.GetComponent(typeof(sprite_compo))).colNumber = 7;
		yield return new WaitForSeconds(1);
		((sprite_compo)miam2.GetComponent(typeof(sprite_compo))).colNumber = 6;
		yield return new WaitForSeconds(1);
		((sprite_compo)miam2.GetComponent(typeof(sprite_compo))).colNumber = 5;
		yield return new WaitForSeconds(1);
		((sprite_compo)miam2.GetComponent(typeof(sprite_compo))).colNumber = 4;
		yield return new WaitForSeconds(1);
		((sprite_compo)miam2.GetComponent(typeof(sprite_compo))).colNumber = 3;
		yield return new WaitForSeconds(1);
		((sprite_compo)miam2.GetComponent(typeof(sprite_compo))).colNumber = 2;
		yield return new WaitForSeconds(1);
		((sprite_compo)miam2.GetComponent(typeof(sprite_compo))).colNumber = 1;
		yield return new WaitForSeconds(1);
		((sprite_compo)miam2.GetComponent(typeof(sprite_compo))).colNumber = 0;
		yield return new WaitForSeconds(1);
		miam2.active = false;
		yield return new WaitForSeconds(1);
		HeroBody.renderer.sharedMaterial = herom;
		noir = 1;
	}

	/// <summary>
	/// Hides miam one second after the "blue" trigger shows it.
	/// </summary>
	public virtual IEnumerator  attendre()
	{
		yield return new WaitForSeconds(1);
		miam.active = false;
	}

	/// <summary>
	/// Shows the wall message for 3 seconds, then hides the panel and clears conv. Since conv is
	/// shared, this also cuts off any etoile dialogue that was open.
	/// </summary>
	public virtual IEnumerator  ouioui()
	{
		audio.PlayOneShot(cute);
		DialogueObject.active = true;
		GuiText.active = true;
		conv++;
		((GUIText)GuiText.GetComponent(typeof(GUIText))).text = "HËY! Yoo cant exit mee yn të walll! ";
		yield return new WaitForSeconds(3);
		DialogueObject.active = false;
		GuiText.active = false;
		conv = 0;
	}

	public virtual void  Update()
	{
		// ItemStats is looked up by name each frame, and its counts are read and written through
		// runtime property calls keyed by strings. A renamed property on ItemStats therefore fails
		// only when that line executes, not at build time.
		Component items = item1.GetComponent("ItemStats");
		if (FadeState == 2)
		{
			Friend1.tag = "etoile1b";
		}
		if (Input.GetKeyUp("space"))
		{
			audio.PlayOneShot(saut);
		}
		// Key 5 needs noir at 1 and noirr above 2, so at least 3. Example: noirr 4 passes and
		// drops to 1; a second press is then refused both by the count and by noir being 2.
		if (Input.GetKeyDown(KeyCode.Alpha5) && noir == 1 && (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", UnityRuntimeServices.GetProperty(items, "noirr"), 2))))
		{
			noir = 2;
			RuntimeServices.SetProperty(items, "noirr", RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityRuntimeServices.GetProperty(items, "noirr"), 3));
			audio.PlayOneShot(gost);
			HeroBody.renderer.sharedMaterial = blackm;
			StartCoroutine(RunMiamCountdown());
		}
		// A negative noirr ends the ghost state at once without waiting for RunMiamCountdown; the
		// hazard branches in the trigger methods can push counts below 0.
		if ((RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", UnityRuntimeServices.GetProperty(items, "noirr"), 0))))
		{
			noir = 1;
		}
		// Keys 1 to 4 share one pattern: the count must be at least 3, three are spent, and a
		// sound plus two prefabs spawn at this object's position. Example: rocheyellow 5 becomes
		// 2, after which key 4 does nothing until a pickup adds more.
		if (Input.GetKeyDown(KeyCode.Alpha4) && (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", UnityRuntimeServices.GetProperty(items, "rocheyellow"), 2))))
		{
			RuntimeServices.SetProperty(items, "rocheyellow", RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityRuntimeServices.GetProperty(items, "rocheyellow"), 3));
			audio.PlayOneShot(pier);
			Instantiate(pollen, transform.position, transform.rotation);
			Instantiate(OrangePrefab, transform.position, transform.rotation);
		}
		if (Input.GetKeyDown(KeyCode.Alpha3) && (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", UnityRuntimeServices.GetProperty(items, "rocheblue"), 2))))
		{
			RuntimeServices.SetProperty(items, "rocheblue", RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityRuntimeServices.GetProperty(items, "rocheblue"), 3));
			audio.PlayOneShot(pier);
			Instantiate(pollen, transform.position, transform.rotation);
			Instantiate(BlueOrange, transform.position, transform.rotation);
		}
		if (Input.GetKeyDown(KeyCode.Alpha2) && (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", UnityRuntimeServices.GetProperty(items, "pollenred"), 2))))
		{
			RuntimeServices.SetProperty(items, "pollenred", RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityRuntimeServices.GetProperty(items, "pollenred"), 3));
			audio.PlayOneShot(pouf);
			Instantiate(pollen, transform.position, transform.rotation);
			Instantiate(nuage, transform.position, transform.rotation);
		}
		if (Input.GetKeyDown(KeyCode.Alpha1) && (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", UnityRuntimeServices.GetProperty(items, "pollenblue"), 2))))
		{
			RuntimeServices.SetProperty(items, "pollenblue", RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityRuntimeServices.GetProperty(items, "pollenblue"), 3));
			audio.PlayOneShot(pouf);
			Instantiate(pollen2, transform.position, transform.rotation);
			Instantiate(nuage2, transform.position, transform.rotation);
		}
	}

	/// <summary>
	/// Because it returns IEnumerator, Unity runs this as a coroutine, so the exit waits delay the
	/// scene load without stalling the frame. Every tag test runs with no else. The tag strings are
	/// all distinct, so at most one branch acts per contact.
	/// </summary>
	public virtual IEnumerator  OnTriggerEnter( Collider objetInfo)
	{
		Component fade = GetComponent("fade3");
		Component items = item1.GetComponent("ItemStats");
		// Exit tags a to e each play FinishSound, spawn gagne, destroy HeroBody and load a scene
		// after 4 seconds (1 second for e). The targets are a to paperb, b to paperc, c to paperd,
		// d to papere, and e to paperg.
		if (objetInfo.gameObject.tag == "a")
		{
			audio.PlayOneShot(FinishSound);
			Instantiate(gagne, transform.position, transform.rotation);
			Destroy(HeroBody);
			yield return new WaitForSeconds(4);
			Application.LoadLevel("paperb");
		}
		if (objetInfo.gameObject.tag == "b")
		{
			audio.PlayOneShot(FinishSound);
			Instantiate(gagne, transform.position, transform.rotation);
			Destroy(HeroBody);
			yield return new WaitForSeconds(4);
			Application.LoadLevel("paperc");
		}
		if (objetInfo.gameObject.tag == "c")
		{
			audio.PlayOneShot(FinishSound);
			Instantiate(gagne, transform.position, transform.rotation);
			Destroy(HeroBody);
			yield return new WaitForSeconds(4);
			Application.LoadLevel("paperd");
		}
		if (objetInfo.gameObject.tag == "d")
		{
			audio.PlayOneShot(FinishSound);
			Instantiate(gagne, transform.position, transform.rotation);
			Destroy(HeroBody);
			yield return new WaitForSeconds(4);
			Application.LoadLevel("papere");
		}
		if (objetInfo.gameObject.tag == "e")
		{
			audio.PlayOneShot(FinishSound);
			Instantiate(gagne, transform.position, transform.rotation);
			Destroy(HeroBody);
			yield return new WaitForSeconds(1);
			Application.LoadLevel("paperg");
		}
		// Deadly trap: starts fade3 with ff = 2, moves the hero to the respawn point (15, 4.5,
		// 1.7), and takes 1 from each of four counts. Nothing stops a count at zero, so 0 becomes
		// -1. The fade is switched off after 3 s.
		if (objetInfo.gameObject.tag == "mort2")
		{
			RuntimeServices.SetProperty(fade, "enabled", true);
			RuntimeServices.SetProperty(fade, "ff", 2);
			audio.PlayOneShot(morr);
			Vector3 heroPosition = hero.transform.position;
			heroPosition.x = 15;
			heroPosition.y = 4.5f;
			heroPosition.z = 1.7f;
			hero.transform.position = heroPosition;
			RuntimeServices.SetProperty(items, "rochered", RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityRuntimeServices.GetProperty(items, "rochered"), 1));
			RuntimeServices.SetProperty(items, "rocheyellow", RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityRuntimeServices.GetProperty(items, "rocheyellow"), 1));
			RuntimeServices.SetProperty(items, "pollenred", RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityRuntimeServices.GetProperty(items, "pollenred"), 1));
			RuntimeServices.SetProperty(items, "pollenblue", RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityRuntimeServices.GetProperty(items, "pollenblue"), 1));
			yield return new WaitForSeconds(3);
			RuntimeServices.SetProperty(fade, "enabled", false);
		}
		// Monster contact enables the same fade and takes 1 from the same four counts as mort2.
		// The hero is not moved, and this branch has no timed switch-off of the fade.
		if (objetInfo.gameObject.tag == "mons")
		{
			RuntimeServices.SetProperty(fade, "enabled", true);
			RuntimeServices.SetProperty(fade, "ff", 2);
			audio.PlayOneShot(monss);
			RuntimeServices.SetProperty(items, "rochered", RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityRuntimeServices.GetProperty(items, "rochered"), 1));
			RuntimeServices.SetProperty(items, "rocheyellow", RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityRuntimeServices.GetProperty(items, "rocheyellow"), 1));
			RuntimeServices.SetProperty(items, "pollenred", RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityRuntimeServices.GetProperty(items, "pollenred"), 1));
			RuntimeServices.SetProperty(items, "pollenblue", RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityRuntimeServices.GetProperty(items, "pollenblue"), 1));
		}
		// Each pickup adds to a count and destroys the touched object, so it is collected once:
		// yellow rock +5 to rocheyellow, orange flower +1 to pollenred, blue flower +1 to
		// pollenblue, score +10 to scor.
		if (objetInfo.gameObject.tag == "rochejaune")
		{
			RuntimeServices.SetProperty(items, "rocheyellow", RuntimeServices.InvokeBinaryOperator("op_Addition", UnityRuntimeServices.GetProperty(items, "rocheyellow"), 5));
			audio.PlayOneShot(pier);
			Instantiate(YellowRock, transform.position, transform.rotation);
			Destroy(objetInfo.gameObject);
		}
		if (objetInfo.gameObject.tag == "fleur_orange")
		{
			RuntimeServices.SetProperty(items, "pollenred", RuntimeServices.InvokeBinaryOperator("op_Addition", UnityRuntimeServices.GetProperty(items, "pollenred"), 1));
			audio.PlayOneShot(pouf);
			Instantiate(pollen, transform.position, transform.rotation);
			Destroy(objetInfo.gameObject);
		}
		if (objetInfo.gameObject.tag == "fleur_blue")
		{
			RuntimeServices.SetProperty(items, "pollenblue", RuntimeServices.InvokeBinaryOperator("op_Addition", UnityRuntimeServices.GetProperty(items, "pollenblue"), 1));
			audio.PlayOneShot(pouf);
			Instantiate(pollen2, transform.position, transform.rotation);
			Destroy(objetInfo.gameObject);
		}
		if (objetInfo.gameObject.tag == "score")
		{
			RuntimeServices.SetProperty(items, "scor", RuntimeServices.InvokeBinaryOperator("op_Addition", UnityRuntimeServices.GetProperty(items, "scor"), 10));
			audio.PlayOneShot(scorrr);
			Instantiate(ScorePopup, transform.position, transform.rotation);
			Destroy(objetInfo.gameObject);
		}
		// k1 to k4 set the sign of a friend's x scale, mirroring it. k1 and k3 make it negative,
		// k2 and k4 positive, for Friend1 and Friend2 in turn. The size is always written as
		// 0.092, so any other x scale is replaced.
		if (objetInfo.gameObject.tag == "k1")
		{
			Vector3 friendScale = Friend1.transform.localScale;
			friendScale.x = -0.09200009f;
			Friend1.transform.localScale = friendScale;
		}
		if (objetInfo.gameObject.tag == "k2")
		{
			Vector3 friendScale = Friend1.transform.localScale;
			friendScale.x = 0.09200009f;
			Friend1.transform.localScale = friendScale;
		}
		if (objetInfo.gameObject.tag == "k3")
		{
			Vector3 friendScale = Friend2.transform.localScale;
			friendScale.x = -0.09200009f;
			Friend2.transform.localScale = friendScale;
		}
		if (objetInfo.gameObject.tag == "k4")
		{
			Vector3 friendScale = Friend2.transform.localScale;
			friendScale.x = 0.09200009f;
			Friend2.transform.localScale = friendScale;
		}
		// star is switched on here and nowhere else in this class, while miam is switched off
		// again by attendre after one second.
		if (objetInfo.gameObject.tag == "blue")
		{
			miam.active = true;
			audio.PlayOneShot(kada);
			StartCoroutine(attendre());
			star.active = true;
		}
	}

	/// <summary>
	/// Called on each physics step while a collider overlaps, so the hazards here act for as long
	/// as contact lasts.
	/// </summary>
	public virtual void  OnTriggerStay( Collider objetInfo)
	{
		Component fade = GetComponent("fade3");
		Component music = mus.GetComponent("dont2");
		Component items = item1.GetComponent("ItemStats");
		// mort3 respawns the hero at (15, 4.5, 1.7) and takes 1 from each of the four counts, but
		// only while noir is 1, so the ghost state passes through it. The fade is enabled here and
		// not switched off in this method.
		if (objetInfo.gameObject.tag == "mort3" && noir == 1)
		{
			RuntimeServices.SetProperty(fade, "enabled", true);
			RuntimeServices.SetProperty(fade, "ff", 2);
			audio.PlayOneShot(morr);
			Vector3 heroPosition = hero.transform.position;
			heroPosition.x = 15;
			heroPosition.y = 4.5f;
			heroPosition.z = 1.7f;
			hero.transform.position = heroPosition;
			RuntimeServices.SetProperty(items, "rochered", RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityRuntimeServices.GetProperty(items, "rochered"), 1));
			RuntimeServices.SetProperty(items, "rocheyellow", RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityRuntimeServices.GetProperty(items, "rocheyellow"), 1));
			RuntimeServices.SetProperty(items, "pollenred", RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityRuntimeServices.GetProperty(items, "pollenred"), 1));
			RuntimeServices.SetProperty(items, "pollenblue", RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityRuntimeServices.GetProperty(items, "pollenblue"), 1));
		}
		// mort4 has no noir check and no fade: it moves the hero and costs counts even in the
		// ghost state.
		if (objetInfo.gameObject.tag == "mort4")
		{
			audio.PlayOneShot(morr);
			Vector3 heroPosition = hero.transform.position;
			heroPosition.x = 15;
			heroPosition.y = 4.5f;
			heroPosition.z = 1.7f;
			hero.transform.position = heroPosition;
			RuntimeServices.SetProperty(items, "rochered", RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityRuntimeServices.GetProperty(items, "rochered"), 1));
			RuntimeServices.SetProperty(items, "rocheyellow", RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityRuntimeServices.GetProperty(items, "rocheyellow"), 1));
			RuntimeServices.SetProperty(items, "pollenred", RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityRuntimeServices.GetProperty(items, "pollenred"), 1));
			RuntimeServices.SetProperty(items, "pollenblue", RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityRuntimeServices.GetProperty(items, "pollenblue"), 1));
		}
		// Each dialogue advances on a V release: conv goes up by one and the line for that step is
		// shown. The step after the last line hides the panel and resets conv to 0. etoile1b is
		// the tag Update gives Friend1 while FadeState is 2.
		if (objetInfo.gameObject.tag == "etoile1b" && Input.GetKeyUp("v"))
		{
			DialogueObject.active = true;
			audio.PlayOneShot(cute);
			GuiText.active = true;
			conv++;
			if (conv == 1)
			{
				((GUIText)GuiText.GetComponent(typeof(GUIText))).text = "Xöpö! Tïrstï iz göo? Whö? Shëe lozt?";
			}
			if (conv == 2)
			{
				((GUIText)GuiText.GetComponent(typeof(GUIText))).text = "Hum... Agaïnn!";
			}
			if (conv == 3)
			{
				DialogueObject.active = false;
				GuiText.active = false;
				conv = 0;
			}
		}
		// Five steps. Example: presses 1 to 4 show the four lines in order, and press 5 closes the
		// panel with conv back at 0.
		if (objetInfo.gameObject.tag == "etoile" && Input.GetKeyUp("v"))
		{
			audio.PlayOneShot(cute);
			DialogueObject.active = true;
			GuiText.active = true;
			conv++;
			if (conv == 1)
			{
				((GUIText)GuiText.GetComponent(typeof(GUIText))).text = "Hello, Xöpy! Yoo k\'ow tat... ";
			}
			if (conv == 2)
			{
				((GUIText)GuiText.GetComponent(typeof(GUIText))).text = "Tïrtï iz losz agaïnn?";
			}
			if (conv == 3)
			{
				((GUIText)GuiText.GetComponent(typeof(GUIText))).text = "Hum... Prezz 1,2,3,4 or 5.";
			}
			if (conv == 4)
			{
				((GUIText)GuiText.GetComponent(typeof(GUIText))).text = "Gööd Success, Xöpy! ";
			}
			if (conv == 5)
			{
				DialogueObject.active = false;
				GuiText.active = false;
				conv = 0;
			}
		}
		// Longest dialogue: five lines, and the sixth press closes it.
		if (objetInfo.gameObject.tag == "etoile2" && Input.GetKeyUp("v"))
		{
			audio.PlayOneShot(cute);
			DialogueObject.active = true;
			GuiText.active = true;
			conv++;
			if (conv == 1)
			{
				((GUIText)GuiText.GetComponent(typeof(GUIText))).text = "Ö! I donth vorgët të plänt TADAM! ";
			}
			if (conv == 2)
			{
				((GUIText)GuiText.GetComponent(typeof(GUIText))).text = "Yoo verrri courage for ...";
			}
			if (conv == 3)
			{
				((GUIText)GuiText.GetComponent(typeof(GUIText))).text = "Tïrstï? Ya... I sëë Tïrstï!";
			}
			if (conv == 4)
			{
				((GUIText)GuiText.GetComponent(typeof(GUIText))).text = "Shë run alwwayz!";
			}
			if (conv == 5)
			{
				((GUIText)GuiText.GetComponent(typeof(GUIText))).text = "....";
			}
			if (conv == 6)
			{
				DialogueObject.active = false;
				GuiText.active = false;
				conv = 0;
			}
		}
		if (objetInfo.gameObject.tag == "etoile7" && Input.GetKeyUp("v"))
		{
			audio.PlayOneShot(cute);
			DialogueObject.active = true;
			GuiText.active = true;
			conv++;
			if (conv == 1)
			{
				((GUIText)GuiText.GetComponent(typeof(GUIText))).text = "Dont vörget flower TADAM?? ";
			}
			if (conv == 2)
			{
				((GUIText)GuiText.GetComponent(typeof(GUIText))).text = "Searchk!";
			}
			if (conv == 3)
			{
				DialogueObject.active = false;
				GuiText.active = false;
				conv = 0;
			}
		}
		if (objetInfo.gameObject.tag == "etoile6" && Input.GetKeyUp("v"))
		{
			audio.PlayOneShot(cute);
			DialogueObject.active = true;
			GuiText.active = true;
			conv++;
			if (conv == 1)
			{
				((GUIText)GuiText.GetComponent(typeof(GUIText))).text = "Xöpö! Ya, i sëë yoor lyttle gyrl! ";
			}
			if (conv == 2)
			{
				((GUIText)GuiText.GetComponent(typeof(GUIText))).text = "Shëë rün viry spëëd!";
			}
			if (conv == 3)
			{
				DialogueObject.active = false;
				GuiText.active = false;
				conv = 0;
			}
		}
		if (objetInfo.gameObject.tag == "etoile5" && Input.GetKeyUp("v"))
		{
			audio.PlayOneShot(cute);
			DialogueObject.active = true;
			GuiText.active = true;
			conv++;
			if (conv == 1)
			{
				((GUIText)GuiText.GetComponent(typeof(GUIText))).text = "XöPö! Wit yoor moüze, klick önn blokk!";
			}
			if (conv == 2)
			{
				((GUIText)GuiText.GetComponent(typeof(GUIText))).text = "Ok?";
			}
			if (conv == 3)
			{
				DialogueObject.active = false;
				GuiText.active = false;
				conv = 0;
			}
		}
		if (objetInfo.gameObject.tag == "etoile4" && Input.GetKeyUp("v"))
		{
			audio.PlayOneShot(cute);
			DialogueObject.active = true;
			GuiText.active = true;
			conv++;
			if (conv == 1)
			{
				((GUIText)GuiText.GetComponent(typeof(GUIText))).text = "Ö! I donth vorgët të plänt TADAM! ";
			}
			if (conv == 2)
			{
				((GUIText)GuiText.GetComponent(typeof(GUIText))).text = "And starw! ";
			}
			if (conv == 3)
			{
				DialogueObject.active = false;
				GuiText.active = false;
				conv = 0;
			}
		}
		// Unlike the other dialogues, this one plays StarSound instead of cute on every press.
		if (objetInfo.gameObject.tag == "etoile3" && Input.GetKeyUp("v"))
		{
			audio.PlayOneShot(StarSound);
			DialogueObject.active = true;
			GuiText.active = true;
			conv++;
			if (conv == 1)
			{
				((GUIText)GuiText.GetComponent(typeof(GUIText))).text = "Ö! I donth vorgët të plänt TADAM!   ";
			}
			if (conv == 2)
			{
				((GUIText)GuiText.GetComponent(typeof(GUIText))).text = "Th' starw iz över! Jümp onn myy hëadd!   ";
			}
			if (conv == 3)
			{
				DialogueObject.active = false;
				GuiText.active = false;
				conv = 0;
			}
		}
	}

	/// <summary>
	/// Leaving any of the eight dialogue zones hides the panel and sets conv to 0, so the next
	/// dialogue opened starts from its first line.
	/// </summary>
	public virtual void  OnTriggerExit( Collider objetInfo)
	{
		if (objetInfo.gameObject.tag == "etoile")
		{
			DialogueObject.active = false;
			GuiText.active = false;
			conv = 0;
		}
		if (objetInfo.gameObject.tag == "etoile1b")
		{
			DialogueObject.active = false;
			GuiText.active = false;
			conv = 0;
		}
		if (objetInfo.gameObject.tag == "etoile2")
		{
			DialogueObject.active = false;
			GuiText.active = false;
			conv = 0;
		}
		if (objetInfo.gameObject.tag == "etoile3")
		{
			DialogueObject.active = false;
			GuiText.active = false;
			conv = 0;
		}
		if (objetInfo.gameObject.tag == "etoile4")
		{
			DialogueObject.active = false;
			GuiText.active = false;
			conv = 0;
		}
		if (objetInfo.gameObject.tag == "etoile5")
		{
			DialogueObject.active = false;
			GuiText.active = false;
			conv = 0;
		}
		if (objetInfo.gameObject.tag == "etoile6")
		{
			DialogueObject.active = false;
			GuiText.active = false;
			conv = 0;
		}
		if (objetInfo.gameObject.tag == "etoile7")
		{
			DialogueObject.active = false;
			GuiText.active = false;
			conv = 0;
		}
	}

	/// <summary>
	/// item1 must be set here before Update or the first two trigger methods run, since each calls
	/// item1.GetComponent.
	/// </summary>
	public virtual void  Main()
	{
		item1 = GameObject.Find("item");
		mus = GameObject.Find("mus");
	}
}
