/*
 * Drives the player's reactions to trigger contacts in this level. OnTriggerEnter matches the
 * touched collider's tag, then swaps which sprite GameObjects are active, toggles movement scripts
 * and plays sounds. Small integer flags are shared by the trigger handlers, Update and the
 * coroutines, and act as a state machine: nomain tracks a multi-step sequence, codd, pascol and
 * colley gate which triggers react, and PigState with sale track the pig pickup. Timed effects run
 * as coroutines that change state, wait, then restore it. Script properties are set by name
 * through RuntimeServices.SetProperty, so those names must match members of the target components.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using System.Runtime.CompilerServices;
using Boo.Lang.Runtime;


[System.Serializable]
public class crazy_blue : MonoBehaviour
{
	/// <summary>
	/// Assigned only in Main, by finding a GameObject named "hero_red"; the k1 branch of
	/// OnTriggerEnter reads components from it, so Main must have run before that contact.
	/// </summary>
	private GameObject hero_red;
	public GameObject GuiText;
	public int FadeMode;
	/// <summary>
	/// Set to 2 during voler's nine-second window, which stops "f" triggers from calling collerr; 1
	/// otherwise.
	/// </summary>
	public int pascol;
	public GameObject FirstPersonCamera;
	public GameObject OverviewCamera;
	public GameObject voleanim;
	public Component mott;
	public Component contro;
	public Component fps;
	public Component fpsred;
	public Component SecondFpsScript;
	public int gravity;
	public GameObject hero2;
	public GameObject hero;
	public AudioClip content;
	public GameObject vache;
	public AudioClip douleur;
	public AudioClip SpareSound;
	public GameObject coller;
	public GameObject PlayerObject;
	public GameObject ReplyText;
	public GameObject messfin;
	public int current;
	public Transform gagne;
	public GameObject LevelObject;
	public Material LevelMaterial2;
	public Material LevelMaterial3;
	public Material LevelMaterial4;
	public Material LevelMaterial5;
	/// <summary>
	/// In messf, a value of 2 hides messfin, waits 3 seconds and drops to 1, then falls straight
	/// into the step-1 block, so that path takes six seconds in all.
	/// </summary>
	public int MessageStep;
	public GameObject vachemoi;
	/// <summary>
	/// 1 normally; 2 after touching a "b" object, which blocks the f, g, n, i and j branches until
	/// collerr, collerr2 or leaving an "i" trigger with nomain 2 resets it to 1.
	/// </summary>
	public int codd;
	/// <summary>
	/// Sequence stage: 1 idle, 2 after a "j" trigger, 4 while ToothSequence waits, 3 once that wait
	/// ends (a space release then starts denttombe), 6 during denttombe, then 1 again.
	/// </summary>
	public int nomain;
	public GameObject dent2;
	/// <summary>
	/// Becomes 2 in collerr and collerr2; the next space press in Update restores the player and
	/// sets it back to 1.
	/// </summary>
	public int colley;
	public GameObject main;
	public GameObject maincorde;
	public AudioClip splash;
	public GameObject trouble;
	public GameObject moich;
	public GameObject porc;
	/// <summary>
	/// 2 while a pig is carried after a "cochon" trigger; an "n" trigger with codd not 2 drops it
	/// back to 1.
	/// </summary>
	public int PigState;
	public GameObject porcchoco;
	/// <summary>
	/// Set to 2 by an "n" trigger even when codd is 2; after that, a "cochon" pickup shows
	/// porcchoco instead of porc.
	/// </summary>
	public int sale;
	public AudioClip PigSound;
	
	/// <summary>
	/// The state flags start at 1, their idle value; gravity starts at -40.
	/// </summary>
	public crazy_blue()
	{
		this.FadeMode = 1;
		this.pascol = 1;
		this.gravity = -40;
		this.current = 1;
		this.MessageStep = 1;
		this.codd = 1;
		this.nomain = 1;
		this.colley = 1;
		this.PigState = 1;
		this.sale = 1;
	}
	
	/// <summary>
	/// Sets PendingAction 3 on hero2's crazy component, plays douleur, and puts the PlayerObject
	/// and main sprites in Mode 2 for two seconds before restoring Mode 1; with overlapping calls,
	/// the first one to finish resets Mode early.
	/// </summary>
	public virtual IEnumerator PlayHurt()
	{
		var scoreText = (GUIText) ReplyText.guiText.GetComponent(typeof(GUIText));
		((crazy)hero2.GetComponent(typeof(crazy))).PendingAction = 3;
		this.audio.PlayOneShot(this.douleur);
		((sprite_crazy)PlayerObject.GetComponent(typeof(sprite_crazy))).Mode = 2;
		((sprite_crazy)main.GetComponent(typeof(sprite_crazy))).Mode = 2;
		yield return new WaitForSeconds(2);
		((sprite_crazy)PlayerObject.GetComponent(typeof(sprite_crazy))).Mode = 1;
		((sprite_crazy)main.GetComponent(typeof(sprite_crazy))).Mode = 1;
	}
	
	/// <summary>
	/// Same pattern as PlayHurt with PendingAction 2, the content clip and Mode 3 on PlayerObject
	/// and moich, held for one second.
	/// </summary>
	public virtual IEnumerator goodpoint3()
	{
		var scoreText = (GUIText) ReplyText.guiText.GetComponent(typeof(GUIText));
		((crazy)hero2.GetComponent(typeof(crazy))).PendingAction = 2;
		this.audio.PlayOneShot(this.content);
		((sprite_crazy)PlayerObject.GetComponent(typeof(sprite_crazy))).Mode = 3;
		((sprite_crazy)moich.GetComponent(typeof(sprite_crazy))).Mode = 3;
		yield return new WaitForSeconds(1);
		((sprite_crazy)PlayerObject.GetComponent(typeof(sprite_crazy))).Mode = 1;
		((sprite_crazy)moich.GetComponent(typeof(sprite_crazy))).Mode = 1;
	}
	
	public virtual IEnumerator messf()
	{
		if (this.MessageStep == 2)
		{
			this.messfin.active = false;
			yield return new WaitForSeconds(3);
			this.MessageStep = 1;
		}
		if (this.MessageStep == 1)
		{
			this.messfin.active = true;
			yield return new WaitForSeconds(3);
			this.messfin.active = false;
		}
	}
	
	/// <summary>
	/// Fetches the component named "voler" from hero by string, enables it with StartPhase 2 and
	/// disables mott; pascol stays 2 for nine seconds so that "f" triggers are ignored meanwhile.
	/// </summary>
	public virtual IEnumerator voler()
	{
		var ScriptDeMouv2 = this.hero.GetComponent("voler");
		this.pascol = 2;
		RuntimeServices.SetProperty(ScriptDeMouv2, "enabled", true);
		RuntimeServices.SetProperty(ScriptDeMouv2, "StartPhase", 2);
		RuntimeServices.SetProperty(this.mott, "enabled", false);
		this.main.active = false;
		this.moich.active = false;
		this.nomain = 1;
		yield return new WaitForSeconds(9);
		this.pascol = 1;
	}
	
	/// <summary>
	/// Shows the coller sprite in place of the others, disables mott and resets nomain and codd to
	/// 1; setting colley to 2 lets the next space press in Update undo it.
	/// </summary>
	public virtual void collerr()
	{
		this.colley = 2;
		this.pascol = 1;
		RuntimeServices.SetProperty(this.mott, "enabled", false);
		this.PlayerObject.active = false;
		this.moich.active = false;
		this.coller.active = true;
		this.vachemoi.active = false;
		this.main.active = false;
		this.nomain = 1;
		this.codd = 1;
	}
	
	/// <summary>
	/// Identical to collerr, followed by the goodpoint3 reaction.
	/// </summary>
	public virtual void collerr2()
	{
		this.colley = 2;
		this.pascol = 1;
		RuntimeServices.SetProperty(this.mott, "enabled", false);
		this.PlayerObject.active = false;
		this.moich.active = false;
		this.coller.active = true;
		this.vachemoi.active = false;
		this.main.active = false;
		this.nomain = 1;
		this.codd = 1;
		StartCoroutine(goodpoint3());
	}
	
	/// <summary>
	/// Sets nomain to 4 before its first yield, so the "i" branch that started it sees 4 at once
	/// and skips its nomain == 2 check; after four seconds nomain becomes 3, which arms the space
	/// release in Update.
	/// </summary>
	public virtual IEnumerator ToothSequence()
	{
		this.nomain = 4;
		this.PlayerObject.active = false;
		this.moich.active = false;
		this.dent2.active = true;
		RuntimeServices.SetProperty(this.mott, "enabled", false);
		this.vachemoi.active = false;
		this.main.active = false;
		this.maincorde.active = false;
		yield return new WaitForSeconds(4);
		this.nomain = 3;
	}
	
	/// <summary>
	/// Restores movement and the PlayerObject sprite, and holds nomain at 6 for one second so that
	/// another space release, which needs 3, cannot restart it.
	/// </summary>
	public virtual IEnumerator denttombe()
	{
		this.nomain = 6;
		RuntimeServices.SetProperty(this.mott, "enabled", true);
		this.PlayerObject.active = true;
		this.moich.active = false;
		this.dent2.active = false;
		this.coller.active = false;
		this.main.active = false;
		yield return new WaitForSeconds(1);
		this.nomain = 1;
	}
	
	/// <summary>
	/// Swaps fps for SecondFpsScript and sets mott's grano to 2; leaving an "i" trigger while
	/// nomain is 2 reverses these in OnTriggerExit.
	/// </summary>
	public virtual void corde()
	{
		RuntimeServices.SetProperty(this.mott, "grano", 2);
		this.maincorde.active = true;
		this.main.active = false;
		RuntimeServices.SetProperty(this.fps, "enabled", false);
		RuntimeServices.SetProperty(this.SecondFpsScript, "enabled", true);
		this.PlayerObject.active = false;
		this.moich.active = false;
	}
	
	/// <summary>
	/// The k1 branch retags hero "cil" first; this coroutine changes it to "k4" three seconds
	/// later.
	/// </summary>
	public virtual IEnumerator herostop()
	{
		yield return new WaitForSeconds(3);
		this.hero.tag = "k4";
	}
	
	public virtual void Update()
	{
		var scoreText = (GUIText) this.ReplyText.guiText.GetComponent(typeof(GUIText));
		if (Input.GetKeyDown("space") && this.colley == 2)
		{
			this.colley = 1;
			RuntimeServices.SetProperty(this.mott, "enabled", true);
			this.PlayerObject.active = true;
			this.moich.active = false;
			this.coller.active = false;
		}
		// nomain reaches 3 only after ToothSequence's four-second wait, so releasing space earlier
		// does nothing here.
		if (Input.GetKeyUp("space") && this.nomain == 3)
		{
			StartCoroutine(denttombe());
		}
	}
	
	/// <summary>
	/// Runs as a coroutine because it returns IEnumerator. A collider has a single tag, so at most
	/// one branch matches per contact, and only the mort2 and mort3 branches yield.
	/// </summary>
	public virtual IEnumerator OnTriggerEnter(Collider objetInfo)
	{
		var fade = this.GetComponent("fade3");
		var scoreText = (GUIText) this.ReplyText.guiText.GetComponent(typeof(GUIText));
		if (objetInfo.gameObject.tag == "mort4")
		{
			this.StartCoroutine(PlayHurt());
		}
		if (objetInfo.gameObject.tag == "a")
		{
			this.StartCoroutine(PlayHurt());
		}
		// Destroying the "b" object stops it firing again; codd 2 then blocks the other pickups.
		if (objetInfo.gameObject.tag == "b" && this.codd == 1)
		{
			this.PlayerObject.active = false;
			this.moich.active = false;
			this.vachemoi.active = true;
			this.maincorde.active = false;
			this.main.active = false;
			UnityEngine.Object.Destroy(objetInfo.gameObject);
			this.codd = 2;
		}
		if (objetInfo.gameObject.tag == "e")
		{
			StartCoroutine(this.voler());
		}
		if (objetInfo.gameObject.tag == "f" && this.codd != 2 && this.pascol == 1)
		{
			this.collerr();
		}
		if (objetInfo.gameObject.tag == "g" && this.codd != 2)
		{
			UnityEngine.Object.Instantiate(this.gagne, this.transform.position, this.transform.rotation);
			UnityEngine.Object.Destroy(objetInfo.gameObject);
			this.collerr2();
		}
		if (objetInfo.gameObject.tag == "n")
		{
			this.sale = 2;
            if (this.codd != 2)
			{
				// This block resets PigState to 1, so the PigState == 2 check below cannot also
				// run on the same contact.
				if (this.PigState == 1)
				{
					this.PlayerObject.active = false;
					this.moich.active = true;
					this.main.active = false;
					this.maincorde.active = false;
					this.porcchoco.active = false;
					this.nomain = 1;
					this.PigState = 1;
					this.audio.PlayOneShot(this.splash);
					this.trouble.active = true;
				}
				if (this.PigState == 2)
				{
					this.PlayerObject.active = false;
					this.moich.active = true;
					this.main.active = false;
					this.maincorde.active = false;
					this.porc.active = false;
					this.porcchoco.active = false;
					this.PigState = 1;
					this.nomain = 1;
					this.StartCoroutine(this.goodpoint3());
					this.audio.PlayOneShot(this.splash);
					this.trouble.active = true;
				}
			}
		}
		if (objetInfo.gameObject.tag == "k3")
		{
			UnityEngine.Object.Instantiate(this.gagne, this.transform.position, this.transform.rotation);
			UnityEngine.Object.Destroy(objetInfo.gameObject);
			this.StartCoroutine(this.goodpoint3());
		}
		if (objetInfo.gameObject.tag == "k2")
		{
			StartCoroutine(this.PlayHurt());
		}
		if (objetInfo.gameObject.tag == "k1")
		{
			// Fetches input and controller components from hero_red by name and enables them,
			// after disabling this player's controls and swapping OverviewCamera for
			// FirstPersonCamera.
			var redInput = this.hero_red.GetComponent("FPSInputController");
			var redController = this.hero_red.GetComponent("CharacterController");
			this.hero.tag = "cil";
			this.hero2.tag = "cil";
			RuntimeServices.SetProperty(this.contro, "enabled", false);
			this.StartCoroutine(this.herostop());
			RuntimeServices.SetProperty(this.fps, "enabled", false);
			RuntimeServices.SetProperty(this.SecondFpsScript, "enabled", false);
			this.OverviewCamera.active = false;
			this.FirstPersonCamera.active = true;
			RuntimeServices.SetProperty(redInput, "enabled", true);
			RuntimeServices.SetProperty(redController, "enabled", true);
		}
		// With nomain 1 this starts ToothSequence; with nomain 2, set by a "j" trigger, it runs
		// corde instead.
		if (objetInfo.gameObject.tag == "i" && this.codd != 2)
		{
			if (this.nomain == 1)
			{
				this.StartCoroutine(this.ToothSequence());
			}
			if (this.nomain == 2)
			{
				this.corde();
			}
		}
		if (objetInfo.gameObject.tag == "j" && this.codd != 2)
		{
			this.nomain = 2;
			this.PlayerObject.active = false;
			this.moich.active = false;
			this.main.active = true;
			this.nomain = 2;
		}
		// The PigState check stops a second pig from being taken while one is carried; sale
		// decides which carried sprite appears.
		if (objetInfo.gameObject.tag == "cochon" && this.PigState != 2)
		{
			if (this.sale == 1)
			{
				this.PigState = 2;
				UnityEngine.Object.Destroy(objetInfo.gameObject);
				this.PlayerObject.active = false;
				this.porc.active = true;
				this.moich.active = false;
				this.main.active = false;
				this.maincorde.active = false;
				this.nomain = 1;
				this.audio.PlayOneShot(this.PigSound);
			}
			if (this.sale == 2)
			{
				this.PigState = 2;
				UnityEngine.Object.Destroy(objetInfo.gameObject);
				this.PlayerObject.active = false;
				this.porc.active = false;
				this.porcchoco.active = true;
				this.moich.active = false;
				this.main.active = false;
				this.maincorde.active = false;
				this.nomain = 1;
				this.audio.PlayOneShot(this.PigSound);
			}
		}
		if (objetInfo.gameObject.tag == "mort2")
		{
			// Vector3 is a value type, so each axis is changed on a copy and written back; the
			// hero ends at (15, 4.5, 1.7).
			Vector3 position = this.hero.transform.position;
			position.x = 15f;
			this.hero.transform.position = position;
			position = this.hero.transform.position;
			position.y = 4.5f;
			this.hero.transform.position = position;
			position = this.hero.transform.position;
			position.z = 1.7f;
			this.hero.transform.position = position;
			RuntimeServices.SetProperty(fade, "enabled", true);
			RuntimeServices.SetProperty(fade, "ff", 2);
			this.StartCoroutine(PlayHurt());
			// The fade stays enabled for three seconds; the wait suspends only this trigger
			// coroutine, not the game.
			yield return new WaitForSeconds(3);
			RuntimeServices.SetProperty(fade, "enabled", false);
		}
		if (objetInfo.gameObject.tag == "mort3")
		{
			// Same respawn as mort2, but to (-15, 5, 79.2).
			Vector3 position = this.hero.transform.position;
			position.x = -15f;
			this.hero.transform.position = position;
			position = this.hero.transform.position;
			position.y = 5f;
			this.hero.transform.position = position;
			position = this.hero.transform.position;
			position.z = 79.2f;
			this.hero.transform.position = position;
			RuntimeServices.SetProperty(fade, "enabled", true);
			RuntimeServices.SetProperty(fade, "ff", 2);
			this.StartCoroutine(PlayHurt());
			yield return new WaitForSeconds(3);
			RuntimeServices.SetProperty(fade, "enabled", false);
		}
	}
	
	public virtual void OnTriggerExit(Collider objetInfo)
	{
		// Undoes corde: it restores fps and grano 1, shows PlayerObject again and resets nomain
		// and codd to 1.
		if (objetInfo.gameObject.tag == "i" && this.nomain == 2)
		{
			RuntimeServices.SetProperty(this.fps, "enabled", true);
			RuntimeServices.SetProperty(this.SecondFpsScript, "enabled", false);
			RuntimeServices.SetProperty(this.mott, "grano", 1);
			this.nomain = 1;
			this.PlayerObject.active = true;
			this.moich.active = false;
			this.main.active = false;
			this.maincorde.active = false;
			this.codd = 1;
		}
		// Hides trouble, which the "n" branch of OnTriggerEnter shows.
		if (objetInfo.gameObject.tag == "n")
		{
			this.trouble.active = false;
		}
	}
	
	public virtual void Main()
	{
		this.hero_red = GameObject.Find("hero_red");
	}
}
