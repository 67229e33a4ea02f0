/*
 * Runs a player object's level flow in Unity. Trigger contacts with tagged objects change a
 * percentage score held in toad, switch which character GameObjects are active, and start timed
 * coroutines that later restore sprite modes or flags. Start plays a sound, copies toad into
 * KongAPI and runs LevelIntro. Update applies score changes queued through PendingAction, raises a
 * negative toad back to zero, handles the space and l keys, and recomputes TotalScore. The flags
 * CodeValue, nomain, colley, pascol, PigState and sale are shared by the handlers and decide which
 * tag reactions can fire. Components typed only as Component are switched through SetMember by
 * reflection.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class crazy : MonoBehaviour
{
	/// <summary>
	/// Update reads this each frame: 2 adds 5 through goodpoint4 and 3 subtracts 3 through
	/// ApplyDamageNow. Update sets it back to 1 first, so each request applies once.
	/// </summary>
	public int PendingAction = 1;
	public int FadeState = 1;
	/// <summary>
	/// Set to 2 for the nine seconds of voler. Tag f only calls collerr while this is 1.
	/// </summary>
	public int pascol = 1;
	/// <summary>
	/// Only Main assigns this. The k4 trigger reads its FPSInputController and CharacterController.
	/// </summary>
	private GameObject hero_blue;
	public GameObject GuiText;
	public int gravity = -40;
	public AudioClip content;
	public AudioClip douleur;
	public AudioClip com;
	/// <summary>
	/// Score shown as "N %". Steps are +10, +50 and +5 for rewards, and -3 or -4 for hits. Update
	/// resets any negative value to 0 on the next frame.
	/// </summary>
	public int toad = 0;
	/// <summary>
	/// Level index from 1 to 5. It picks the banner material, the scene that l reloads and the
	/// etoile threshold.
	/// </summary>
	public int current = 1;
	public Transform gagne;
	public Component mott;
	public Component fps;
	public Component SecondFirstPersonScript;
	public GameObject hero;
	public GameObject hero2;
	public Component fpsblue;
	/// <summary>
	/// Recomputed in every Update as toad + current * 100. For example, toad 60 on level 1 gives
	/// 160.
	/// </summary>
	public int TotalScore;
	public GameObject LevelBanner;
	public Material LevelMaterialOne;
	public Material LevelMaterialTwo;
	public Material LevelMaterialThree;
	public Material LevelMaterialFour;
	public int MessageState = 1;
	public GameObject vache;
	public GameObject vachemoi;
	/// <summary>
	/// Becomes 2 when tag b is touched while it is 1. While it is 2, tags f, g, n, i and j do
	/// nothing, and tag d can run vachy, which sets it back to 1.
	/// </summary>
	public int CodeValue = 1;
	/// <summary>
	/// 1 is the idle state and 2 is set by tag j. DentRoutine sets 4 and then 3 after four seconds.
	/// Releasing space at 3 runs denttombe, which sets 6 and then 1 after one second.
	/// </summary>
	public int nomain = 1;
	public GameObject dent2;
	public GameObject IntroCamera;
	public GameObject FinalCamera;
	/// <summary>
	/// collerr and collerr2 set this to 2. Pressing space in Update then restores the normal player
	/// objects and sets it back to 1.
	/// </summary>
	public int colley = 1;
	public GameObject voleanim;
	public GameObject coller;
	public Component contro;
	public GameObject PlayerObject;
	public GameObject main;
	public GameObject maincorde;
	public GameObject trouble;
	/// <summary>
	/// Becomes 2 when a cochon object is collected. A later tag n contact grants goodpoint and sets
	/// it back to 1.
	/// </summary>
	public int PigState = 1;
	public GameObject porc;
	public GameObject porcchoco;
	/// <summary>
	/// Set to 2 by any tag n contact, even while CodeValue is 2. After that, cochon shows porcchoco
	/// instead of porc.
	/// </summary>
	public int sale = 1;
	public GameObject rep;
	public GameObject messfin;
	public AudioClip pig;
	public AudioClip splash;
	public GameObject moich;
	
	public void Start ()
	{
		// toad is pushed to KongAPI before the intro runs, so the value at scene start is what
		// gets submitted.
		audio.PlayOneShot(com); 
		KongAPI.toad = toad;
     	KongAPI.scoreSubmitPending = true;
		StartCoroutine(LevelIntro());
	}
	
	/// <summary>
	/// For current 2 to 5, swaps the banner material, zeroes toad, enables fade3 with ff 2 and
	/// restores the default player objects. For current 1, only the banner is shown, with whatever
	/// material it already has. In every case the banner is visible for three seconds.
	/// </summary>
	public IEnumerator LevelIntro()
	{
		var scoreText = (GUIText) rep.guiText.GetComponent(typeof(GUIText));
		var fade = (fade3) GetComponent("fade3");
		if (current == 2)
		{
			LevelBanner.renderer.sharedMaterial = LevelMaterialOne;
			toad = 0;
			scoreText.text = toad + " % ";
			fade.enabled = true;
			fade.ff = 2;
			PlayerObject.active = true;
			moich.active = false;
			vachemoi.active = false;
			CodeValue = 1;
		}
		if (current == 3)
		{
			LevelBanner.renderer.sharedMaterial = LevelMaterialTwo;
			toad = 0;
			scoreText.text = toad + " % ";
			fade.enabled = true;
			fade.ff = 2;
			PlayerObject.active = true;
			moich.active = false;
			vachemoi.active = false;
			CodeValue = 1;
		}
		if (current == 4)
		{
			LevelBanner.renderer.sharedMaterial = LevelMaterialThree;
			toad = 0;
			scoreText.text = toad + " % ";
			fade.enabled = true;
			fade.ff = 2;
			PlayerObject.active = true;
			moich.active = false;
			vachemoi.active = false;
			CodeValue = 1;
		}
		if (current == 5)
		{
			LevelBanner.renderer.sharedMaterial = LevelMaterialFour;
			toad = 0;
			scoreText.text = toad + " % ";
			fade.enabled = true;
			fade.ff = 2;
			PlayerObject.active = true;
			moich.active = false;
			vachemoi.active = false;
			CodeValue = 1;
		}
		LevelBanner.active = true;
		yield return new WaitForSeconds(3);
		LevelBanner.active = false;
	}
	
	/// <summary>
	/// Sets Mode 2 on both sprite_crazy components for two seconds, then Mode 1. The -3 can leave
	/// toad negative, for example 1 becomes -2, until the next Update clamps it to 0.
	/// </summary>
	public IEnumerator HitDamage()
	{
		var scoreText = (GUIText) rep.guiText.GetComponent(typeof(GUIText));
		audio.PlayOneShot(douleur); 
		((sprite_crazy) PlayerObject.GetComponent(typeof(sprite_crazy))).Mode = 2;
		((sprite_crazy) main.GetComponent(typeof(sprite_crazy))).Mode = 2;
		toad -= 3;
		scoreText.text = toad + " % ";
		yield return new WaitForSeconds(2);
		((sprite_crazy) PlayerObject.GetComponent(typeof(sprite_crazy))).Mode = 1;
		((sprite_crazy) main.GetComponent(typeof(sprite_crazy))).Mode = 1;
	}
	
	/// <summary>
	/// Same -3 penalty as HitDamage, but with no sound and no sprite change. Update uses it for
	/// PendingAction 3.
	/// </summary>
	public void ApplyDamageNow()
	{
		var scoreText = (GUIText) rep.guiText.GetComponent(typeof(GUIText));
		toad -= 3;
		scoreText.text = toad + " % ";
	}
	
	/// <summary>
	/// Shows Mode 3 on PlayerObject and moich for one second and adds 10. goodpoint2 and goodpoint3
	/// differ only in the amount, 50 and 5.
	/// </summary>
	public IEnumerator goodpoint()
	{
		var scoreText = (GUIText) rep.guiText.GetComponent(typeof(GUIText));
		audio.PlayOneShot(content); 
		((sprite_crazy) PlayerObject.GetComponent(typeof(sprite_crazy))).Mode = 3;
		((sprite_crazy) moich.GetComponent(typeof(sprite_crazy))).Mode = 3;
		toad += 10;
		scoreText.text = toad + " % ";
		yield return new WaitForSeconds(1);
		((sprite_crazy) PlayerObject.GetComponent(typeof(sprite_crazy))).Mode = 1;
		((sprite_crazy) moich.GetComponent(typeof(sprite_crazy))).Mode = 1;
	}
	
	public IEnumerator goodpoint2()
	{
		var scoreText = (GUIText) rep.guiText.GetComponent(typeof(GUIText));
		audio.PlayOneShot(content); 
		((sprite_crazy) PlayerObject.GetComponent(typeof(sprite_crazy))).Mode = 3;
		((sprite_crazy) moich.GetComponent(typeof(sprite_crazy))).Mode = 3;
		toad += 50;
		scoreText.text = toad + " % ";
		yield return new WaitForSeconds(1);
		((sprite_crazy) PlayerObject.GetComponent(typeof(sprite_crazy))).Mode = 1;
		((sprite_crazy) moich.GetComponent(typeof(sprite_crazy))).Mode = 1;
	}
	
	public IEnumerator goodpoint3()
	{
		var scoreText = (GUIText) rep.guiText.GetComponent(typeof(GUIText));
		audio.PlayOneShot(content);
		((sprite_crazy) PlayerObject.GetComponent(typeof(sprite_crazy))).Mode = 3;
		((sprite_crazy) moich.GetComponent(typeof(sprite_crazy))).Mode = 3;
		toad += 5;
		scoreText.text = toad + " % ";
		yield return new WaitForSeconds(1);
		((sprite_crazy) PlayerObject.GetComponent(typeof(sprite_crazy))).Mode = 1;
		((sprite_crazy) moich.GetComponent(typeof(sprite_crazy))).Mode = 1;
	}
	
	/// <summary>
	/// Adds 5 with no sound or sprite change. Update uses it for PendingAction 2.
	/// </summary>
	public void goodpoint4()
	{
		var scoreText = (GUIText) rep.guiText.GetComponent(typeof(GUIText));
		toad += 5;
		scoreText.text = toad + " % ";
	}
	
	/// <summary>
	/// With MessageState 2, messfin is hidden for three seconds, the state becomes 1, and the
	/// second test then passes too. The message therefore shows three seconds later for another
	/// three seconds. With MessageState 1, it shows at once for three seconds.
	/// </summary>
	public IEnumerator messf()
	{
		if (MessageState == 2)
		{
			messfin.active = false;
			yield return new WaitForSeconds(3);
			MessageState = 1;
		}
		if (MessageState == 1)
		{
			messfin.active = true;
			yield return new WaitForSeconds(3);
			messfin.active = false;
		}
	}
	
	/// <summary>
	/// Has the same effect as the CodeValue 2 branch of vachy, but runs without checking or
	/// resetting CodeValue.
	/// </summary>
	public void SpawnCow()
	{
		PlayerObject.active = true;
		moich.active = false;
		vachemoi.active = false;
		Instantiate(vache, transform.position, transform.rotation);
		main.active = false;
		maincorde.active = false;
		nomain = 1;
		StartCoroutine(goodpoint());
	}
	
	/// <summary>
	/// Only acts after a tag b contact has set CodeValue to 2. It resets CodeValue to 1, so a
	/// second d contact does nothing until another b.
	/// </summary>
	public void vachy()
	{
		if (CodeValue == 2)
		{
			nomain = 3;
			PlayerObject.active = true;
			moich.active = false;
			vachemoi.active = false;
			Instantiate(vache, transform.position, transform.rotation);
			main.active = false;
			maincorde.active = false;
			nomain = 1;
			StartCoroutine(goodpoint());
			CodeValue = 1;
		}
	}
	
	/// <summary>
	/// Enables the voler component on hero with StartPhase 2 and disables mott. pascol stays 2 for
	/// nine seconds, which blocks tag f during that time.
	/// </summary>
	public IEnumerator voler()
	{
		var ScriptDeMouv2 = (voler) hero.GetComponent("voler");
		pascol = 2;
		ScriptDeMouv2.enabled = true;
		ScriptDeMouv2.StartPhase = 2;
		SetMember(mott, "enabled", false);
		main.active = false;
		moich.active = false;
		nomain = 1;
		yield return new WaitForSeconds(9);
		pascol = 1;
	}
	
	/// <summary>
	/// colley 2 lets a later space press in Update undo this by re-enabling mott, showing
	/// PlayerObject and hiding coller.
	/// </summary>
	public void collerr()
	{
		colley = 2;
		pascol = 1;
		SetMember(mott, "enabled", false);
		PlayerObject.active = false;
		moich.active = false;
		coller.active = true;
		vachemoi.active = false;
		main.active = false;
		nomain = 1;
		CodeValue = 1;
	}
	
	/// <summary>
	/// Same as collerr, plus a +50 reward through goodpoint2.
	/// </summary>
	public void collerr2()
	{
		colley = 2;
		pascol = 1;
		SetMember(mott, "enabled", false);
		PlayerObject.active = false;
		moich.active = false;
		coller.active = true;
		vachemoi.active = false;
		main.active = false;
		nomain = 1;
		CodeValue = 1;
		StartCoroutine(goodpoint2());
	}
	
	/// <summary>
	/// While nomain is 4, tag i does nothing, because it only acts on 1 or 2. After four seconds, 3
	/// lets releasing space run denttombe.
	/// </summary>
	public IEnumerator DentRoutine()
	{
		nomain = 4;
		PlayerObject.active = false;
		moich.active = false;
		dent2.active = true;
		SetMember(mott, "enabled", false);
		vachemoi.active = false;
		main.active = false;
		maincorde.active = false;
		yield return new WaitForSeconds(4);
		nomain = 3;
	}
	
	/// <summary>
	/// Re-enables mott, hides dent2 and coller, and holds nomain at 6 for one second before
	/// returning to idle.
	/// </summary>
	public IEnumerator denttombe()
	{
		nomain = 6;
		SetMember(mott, "enabled", true);
		PlayerObject.active = true;
		moich.active = false;
		dent2.active = false;
		coller.active = false;
		main.active = false;
		yield return new WaitForSeconds(1);
		nomain = 1;
	}
	
	/// <summary>
	/// Sets grano 2 on mott and hands control from fps to SecondFirstPersonScript. Leaving tag i
	/// while nomain is 2 reverses all of this in OnTriggerExit.
	/// </summary>
	public void corde()
	{
		SetMember(mott, "grano", 2);
		maincorde.active = true;
		main.active = false;
		SetMember(fps, "enabled", false);
		SetMember(SecondFirstPersonScript, "enabled", true);
		PlayerObject.active = false;
		moich.active = false;
	}
	
	/// <summary>
	/// hero is retagged k1 three seconds after the k4 trigger set it to cil.
	/// </summary>
	public IEnumerator herostop()
	{
		yield return new WaitForSeconds(3);
		hero.tag = "k1";
	}
	
	public void Update()
	{
		var scoreText = (GUIText) rep.guiText.GetComponent(typeof(GUIText));
		TotalScore = toad + current * 100;
		// PendingAction is reset before acting, so each queued request applies once.
		if (PendingAction == 2)
		{
			PendingAction = 1;
			goodpoint4();
		}
		if (PendingAction == 3)
		{
			PendingAction = 1;
			ApplyDamageNow();
		}
		if (toad < 0)
		{
			toad = 0;
			scoreText.text = toad + " % ";
		}
		if (Input.GetKeyDown("space") && colley == 2)
		{
			colley = 1;
			SetMember(mott, "enabled", true);
			PlayerObject.active = true;
			moich.active = false;
			coller.active = false;
		}
		// Fires on the release frame only while the DentRoutine wait has finished, that is, when
		// nomain is 3.
		if (Input.GetKeyUp("space") && nomain == 3)
			StartCoroutine(denttombe());
		// Reloads the scene for the current level with toad zeroed. A current outside 1 to 5 loads
		// nothing.
		if (Input.GetKeyUp("l"))
		{
			toad = 0;
			scoreText.text = toad + " % ";
			if (current == 1)
				Application.LoadLevel("crazyA1");
			if (current == 2)
				Application.LoadLevel("crazyB");
			if (current == 3)
				Application.LoadLevel("crazyC");
			if (current == 4)
				Application.LoadLevel("crazyD");
			if (current == 5)
				Application.LoadLevel("crazyE");
		}
	}
	
	/// <summary>
	/// Unity runs this as a coroutine, which lets the mort2 and mort3 branches wait three seconds
	/// before disabling fade3. Each tag is tested separately, in order.
	/// </summary>
	public IEnumerator OnTriggerEnter(Collider objetInfo)
	{
		var fade = (fade3) GetComponent("fade3");
		var scoreText = (GUIText) rep.guiText.GetComponent(typeof(GUIText));
		if (objetInfo.gameObject.tag == "mort4")
			StartCoroutine(HitDamage());
		if (objetInfo.gameObject.tag == "a")
		{
			Instantiate(gagne, transform.position, transform.rotation);
			Destroy(objetInfo.gameObject);
			StartCoroutine(goodpoint());
		}
		// The CodeValue == 1 test stops a second b from firing before d consumes the first.
		if (objetInfo.gameObject.tag == "b" && CodeValue == 1)
		{
			PlayerObject.active = false;
			moich.active = false;
			vachemoi.active = true;
			maincorde.active = false;
			main.active = false;
			Destroy(objetInfo.gameObject);
			CodeValue = 2;
		}
		if (objetInfo.gameObject.tag == "d")
			vachy();
		if (objetInfo.gameObject.tag == "e")
		StartCoroutine(voler());
		if (objetInfo.gameObject.tag == "f" && CodeValue != 2 && pascol == 1)
			collerr();
		if (objetInfo.gameObject.tag == "g" && CodeValue != 2)
		{
			Instantiate(gagne, transform.position, transform.rotation);
			Destroy(objetInfo.gameObject);
			collerr2();
		}
		// PigState is 1 after the first block, so at most one of the two blocks runs per contact.
		if (objetInfo.gameObject.tag == "n")
		{
			sale = 2;
			if (CodeValue != 2)
			{
				if (PigState == 1)
				{
					PlayerObject.active = false;
					moich.active = true;
					main.active = false;
					maincorde.active = false;
					PigState = 1;
					nomain = 1;
					audio.PlayOneShot(splash);
					trouble.active = true;
				}
				if (PigState == 2)
				{
					PlayerObject.active = false;
					moich.active = true;
					main.active = false;
					maincorde.active = false;
					porc.active = false;
					porcchoco.active = false;
					nomain = 1;
					PigState = 1;
					audio.PlayOneShot(splash);
					StartCoroutine(goodpoint());
					trouble.active = true;
				}
			}
		}
		if (objetInfo.gameObject.tag == "h")
		{
			Instantiate(gagne, transform.position, transform.rotation);
			Destroy(objetInfo.gameObject);
			StartCoroutine(goodpoint2());
		}
		if (objetInfo.gameObject.tag == "k2")
		{
			Instantiate(gagne, transform.position, transform.rotation);
			Destroy(objetInfo.gameObject);
			StartCoroutine(goodpoint3());
		}
		if (objetInfo.gameObject.tag == "k3")
			StartCoroutine(HitDamage());
		// Needs hero_blue set by Main beforehand. Retags both heroes cil, switches cameras and
		// control scripts, and gives input to hero_blue's controller.
		if (objetInfo.gameObject.tag == "k4")
		{
			var blueInput = (Behaviour) hero_blue.GetComponent("FPSInputController");
			var blueController = (CharacterController) hero_blue.GetComponent("CharacterController");
			hero.tag = "cil";
			hero2.tag = "cil";
			SetMember(contro, "enabled", false);
			StartCoroutine(herostop());
			SetMember(fps, "enabled", false);
			SetMember(SecondFirstPersonScript, "enabled", false);
			IntroCamera.active = false;
			FinalCamera.active = true;
			blueInput.enabled = true;
			blueController.enabled = true;
		}
		// DentRoutine sets nomain to 4 before its first wait, so the following nomain == 2 test
		// cannot also pass in the same contact.
		if (objetInfo.gameObject.tag == "i" && CodeValue != 2)
		{
			if (nomain == 1)
				StartCoroutine(DentRoutine());
			if (nomain == 2)
				corde();
		}
		if (objetInfo.gameObject.tag == "j" && CodeValue != 2)
		{
			nomain = 2;
			PlayerObject.active = false;
			moich.active = false;
			main.active = true;
			nomain = 2;
		}
		// The PigState != 2 test means only one pig can be held at a time. sale picks which pig
		// object is shown.
		if (objetInfo.gameObject.tag == "cochon" && PigState != 2)
		{
			if (sale == 1)
			{
				PigState = 2;
				Destroy(objetInfo.gameObject);
				PlayerObject.active = false;
				porc.active = true;
				moich.active = false;
				main.active = false;
				maincorde.active = false;
				nomain = 1;
				audio.PlayOneShot(pig);
			}
			if (sale == 2)
			{
				PigState = 2;
				Destroy(objetInfo.gameObject);
				PlayerObject.active = false;
				porc.active = false;
				porcchoco.active = true;
				moich.active = false;
				main.active = false;
				maincorde.active = false;
				nomain = 1;
				audio.PlayOneShot(pig);
			}
		}
		// Moves hero to (15, 4.5, 1.7) one axis at a time and subtracts 4 directly, with no sprite
		// change.
		if (objetInfo.gameObject.tag == "mort2")
		{
			var position = hero.transform.position;
			position.x = 15;
			hero.transform.position = position;
			position = hero.transform.position;
			position.y = 4.5f;
			hero.transform.position = position;
			position = hero.transform.position;
			position.z = 1.7f;
			hero.transform.position = position;
			fade.enabled = true;
			fade.ff = 2;
			toad -= 4;
			scoreText.text = toad + " % ";
			yield return new WaitForSeconds(3);
			fade.enabled = false;
		}
		// Moves hero to (-15, 5, 79.2) and applies the HitDamage penalty.
		if (objetInfo.gameObject.tag == "mort3")
		{
			var position = hero.transform.position;
			position.x = -15;
			hero.transform.position = position;
			position = hero.transform.position;
			position.y = 5;
			hero.transform.position = position;
			position = hero.transform.position;
			position.z = 79.2f;
			hero.transform.position = position;
			fade.enabled = true;
			fade.ff = 2;
			StartCoroutine(HitDamage());
			yield return new WaitForSeconds(3);
			fade.enabled = false;
		}
		// The advance thresholds are 150, 250, 350 and 450, which means toad must reach 50 on each
		// level. For example, toad 60 on level 1 gives TotalScore 160, which is enough to load
		// crazyB. A lower total shows messfin through messf instead.
		if (objetInfo.gameObject.tag == "etoile")
		{
			if (current == 1)
			{
				if (TotalScore < 151)
					StartCoroutine(messf());
				if (TotalScore > 149)
				{
					current++;
					// This level's toad is added to the KongAPI total before the next scene loads.
					KongAPI.toad += toad;
     				KongAPI.scoreSubmitPending = true;
					Application.LoadLevel("crazyB");
					// Set to 2 so that the next messf call first hides the message.
					MessageState = 2;
					StartCoroutine(LevelIntro());
				}
			}
			if (current == 2)
			{
				if (TotalScore < 251)
					StartCoroutine(messf());
				if (TotalScore > 249)
				{
					current++;
					KongAPI.toad += toad;
     				KongAPI.scoreSubmitPending = true;
					Application.LoadLevel("crazyC");
					MessageState = 2;
					StartCoroutine(LevelIntro());
				}
			}
			if (current == 3)
			{
				if (TotalScore < 351)
					StartCoroutine(messf());
				if (TotalScore > 349)
				{
					current++;
					KongAPI.toad += toad;
					KongAPI.scoreSubmitPending = true;
					Application.LoadLevel("crazyD");
					MessageState = 2;
					StartCoroutine(LevelIntro());
				}
			}
			if (current == 4)
			{
				if (TotalScore < 451)
					StartCoroutine(messf());
				if (TotalScore > 449)
				{
					current++;
					KongAPI.toad += toad;
     				KongAPI.scoreSubmitPending = true;
					Application.LoadLevel("crazyE");
					MessageState = 2;
					StartCoroutine(LevelIntro());
				}
			}
		}
	}
	
	public void OnTriggerExit(Collider objetInfo)
	{
		// Undoes corde: gives control back to fps, restores grano 1 and shows the default player
		// objects.
		if (objetInfo.gameObject.tag == "i" && nomain == 2)
		{
			SetMember(fps, "enabled", true);
			SetMember(SecondFirstPersonScript, "enabled", false);
			SetMember(mott, "grano", 1);
			nomain = 1;
			PlayerObject.active = true;
			moich.active = false;
			main.active = false;
			maincorde.active = false;
			CodeValue = 1;
		}
		if (objetInfo.gameObject.tag == "n")
			trouble.active = false;
	}

	/// <summary>
	/// The only place hero_blue is looked up by name.
	/// </summary>
	public void Main ()
	{
		hero_blue = GameObject.Find ("hero_blue");
	}

	/// <summary>
	/// Tries a public property first, then a public field, and does nothing if neither exists. A
	/// null target throws on GetType, and a value that does not fit the member's type makes
	/// SetValue throw.
	/// </summary>
	private static void SetMember(object target, string name, object value)
	{
		var type = target.GetType();
		var property = type.GetProperty(name);
		if (property != null)
		{
			property.SetValue(target, value, null);
			return;
		}
		var field = type.GetField(name);
		if (field != null)
			field.SetValue(target, value);
	}
}
