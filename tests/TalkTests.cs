/*
 * Walks the dialogue scripts through their conversations. Trigger zones, key presses and mouse
 * clicks step a line counter such as conv, set the text of a GUIText panel, retag objects that
 * open later talks, and load a scene on a chosen answer. Most of these scripts read keys while a
 * zone is reported through OnTriggerStay, so tests use the helpers below. The helpers place
 * presses and releases in frames with one physics step, several or none, and the tests check that
 * one press counts once however the steps fall.
 */
using UnityEngine;
using Xunit;

public class TalkTests : GameTest
{
	/// <summary>
	/// Returns the object rather than its GUIText because the scripts' fields hold GameObjects.
	/// </summary>
	static GameObject Panel(string name)
	{
		var go = new GameObject(name);
		go.AddComponent<GUIText>();
		return go;
	}

	/// <summary>Runs a frame while the player stays in the zone, as the physics step would report it.</summary>
	static void Stay(Component player, Collider zone)
	{
		Engine.Frame();
		player.SendMessage("OnTriggerStay", zone);
	}

	/// <summary>Presses a key for one frame and lets it go in the next, staying in the zone.</summary>
	static void TapIn(Component player, Collider zone, string key)
	{
		Input.SetKey(key, true);
		Stay(player, zone);
		Input.SetKey(key, false);
		Stay(player, zone);
	}

	/// <summary>Presses a key in the zone and lets it go in a frame with that many physics steps in
	/// it; with none, the next step comes a frame later.</summary>
	static void ReleaseWithSteps(Component player, Collider zone, string key, int steps)
	{
		Input.SetKey(key, true);
		Stay(player, zone);
		Input.SetKey(key, false);
		Engine.Frame();
		// Every OnTriggerStay call in this frame sees the same released key, and the script is
		// expected to count it once.
		for (int i = 0; i < steps; i++) player.SendMessage("OnTriggerStay", zone);
		if (steps == 0) Stay(player, zone);
	}

	static WellDialogueTrigger Well()
	{
		// Fills each object the well talk shows, hides or retags.
		WellDialogueTrigger talk = Make<WellDialogueTrigger>("player");
		talk.DialogueObject = Panel("dialogue");
		talk.menu = new GameObject("menu");
		talk.bar = new GameObject("bar");
		talk.HomeObject = new GameObject("home");
		return talk;
	}

	[Fact]
	public void J10_WellDialogueTrigger_shows_a_villager_line_and_the_last_staged_talk_offers_the_code()
	{
		WellDialogueTrigger talk = Well();
		Collider villager = Body("villager", "k1");
		// A k1 villager shows its line on entry. Leaving hides both the dialogue and the menu.
		talk.SendMessage("OnTriggerEnter", villager);
		Assert.True(talk.DialogueObject.active);
		Assert.Equal("Men are in the fields or digging wells.", talk.DialogueObject.GetComponent<GUIText>().text);
		talk.SendMessage("OnTriggerExit", villager);
		Assert.False(talk.DialogueObject.active);
		Assert.False(talk.menu.active);

		Collider home = Body("home", "cil5");
		// A cil5 home offers the code, and two space taps bring up the list of codes. Holding 1
		// through a stay then loads campagne50 one frame later.
		Stay(talk, home);
		Assert.Equal("The code? Press SPACE", talk.DialogueObject.GetComponent<GUIText>().text);
		TapIn(talk, home, "space");
		TapIn(talk, home, "space");
		Assert.Equal("1-652390 2-662390 3-659390 4-952390 ", talk.DialogueObject.GetComponent<GUIText>().text);
		Input.SetKey("1", true);
		Stay(talk, home);
		Engine.Frame();
		Assert.Equal("campagne50", Application.loadedLevelName);
	}

	[Fact]
	public void J10_WellDialogueTrigger_k15_talk_retags_the_bar_and_home_closes_on_the_fourth_space_and_key_2_picks_campagne20()
	{
		WellDialogueTrigger talk = Well();
		Collider jess = Body("jess", "k15");
		// One space with the k15 villager retags the bar cil4 and sets HomeObject to Untagged.
		// Leaving resets conv to 0.
		TapIn(talk, jess, "space");
		Assert.Equal("cil4", talk.bar.tag);
		Assert.Equal("Untagged", talk.HomeObject.tag);
		talk.SendMessage("OnTriggerExit", jess);
		Assert.Equal(0, talk.conv);
		// Four more spaces run this talk to its end: HomeObject becomes cil5, conv is back at 0
		// and the dialogue closes.
		for (int i = 0; i < 4; i++) TapIn(talk, jess, "space");
		Assert.Equal("cil5", talk.HomeObject.tag);
		Assert.Equal(0, talk.conv);
		Assert.False(talk.DialogueObject.active);

		Collider home = Body("home", "cil5");
		TapIn(talk, home, "space");
		TapIn(talk, home, "space");
		// Holding 2 at the code list loads campagne20.
		Input.SetKey("2", true);
		Stay(talk, home);
		Engine.Frame();
		Assert.Equal("campagne20", Application.loadedLevelName);
	}

	[Fact]
	public void J10_WellDialogueTrigger_reads_a_space_release_once_with_two_physics_steps_or_none_in_its_frame()
	{
		WellDialogueTrigger talk = Well();
		Collider home = Body("home", "cil5");
		// Two physics steps in the release frame move conv once, from 0 to 1. A release with no
		// step in its frame is still read at the next step, taking conv to 2 and showing the code
		// list.
		ReleaseWithSteps(talk, home, "space", 2);
		Assert.Equal(1, talk.conv);
		ReleaseWithSteps(talk, home, "space", 0);
		Assert.Equal(2, talk.conv);
		Assert.Equal("1-652390 2-662390 3-659390 4-952390 ", talk.DialogueObject.GetComponent<GUIText>().text);
	}

	/// <summary>
	/// Runs a first frame, then enters the k2 cat zone once, so each test starts at the mirror
	/// line.
	/// </summary>
	static MirrorCatDialogue Cat(out Collider cat)
	{
		MirrorCatDialogue talk = Make<MirrorCatDialogue>("player");
		talk.GuiText = Panel("text");
		talk.DialogueBox = new GameObject("box");
		cat = Body("cat", "k2");
		talk.CatObject = cat.gameObject;
		Engine.Frame();
		talk.SendMessage("OnTriggerEnter", cat);
		return talk;
	}

	[Fact]
	public void J10_MirrorCatDialogue_V_steps_the_song_and_answer_2_loads_cat3()
	{
		MirrorCatDialogue talk = Cat(out Collider cat);
		// Entering retags the cat from k2 to k3.
		Assert.Equal("k3", cat.tag);
		Assert.Equal("There is a red cat in the mirror. How to enter this mirror?", talk.GuiText.GetComponent<GUIText>().text);
		Stay(talk, cat);
		Assert.Equal("A LA LA LA! AYOYIYU. TROLOLOLO.  Press V", talk.GuiText.GetComponent<GUIText>().text);
		// Three V taps bring up the three-way question, and holding 2 there loads cat3.
		for (int i = 0; i < 3; i++) TapIn(talk, cat, "v");
		Assert.Equal("1) In a boot 2) In a mirror 3) in a wig", talk.GuiText.GetComponent<GUIText>().text);
		Input.SetKey("2", true);
		Stay(talk, cat);
		Engine.Frame();
		Assert.Equal("cat3", Application.loadedLevelName);
	}

	[Fact]
	public void J10_MirrorCatDialogue_answer_1_loads_cat_in_and_a_V_past_the_question_closes_the_box()
	{
		MirrorCatDialogue talk = Cat(out Collider cat);
		// A fourth V goes past the question, resets conv to 0 and closes the box. After
		// re-entering, four V taps followed by 1 load cat_in.
		for (int i = 0; i < 4; i++) TapIn(talk, cat, "v");
		Assert.Equal(0, talk.conv);
		Assert.False(talk.DialogueBox.active);
		talk.SendMessage("OnTriggerEnter", cat);
		for (int i = 0; i < 4; i++) TapIn(talk, cat, "v");
		Input.SetKey("1", true);
		Stay(talk, cat);
		Engine.Frame();
		Assert.Equal("cat_in", Application.loadedLevelName);
	}

	[Fact]
	public void J10_the_mirror_cat_the_dove_and_the_cats_read_a_V_release_once_with_two_physics_steps_or_none_in_its_frame()
	{
		MirrorCatDialogue mirror = Cat(out Collider cat);
		// Each release is counted once whether its frame holds two steps or none, leaving the talk
		// on the expected line.
		ReleaseWithSteps(mirror, cat, "v", 2);
		Assert.Equal(2, mirror.conv);
		ReleaseWithSteps(mirror, cat, "v", 0);
		Assert.Equal("This is sad! Where is it?", mirror.GuiText.GetComponent<GUIText>().text);

		// Engine.Reset between the three scripts gives each one a fresh start.
		Engine.Reset();
		DoveDialogue dove = Make<DoveDialogue>("player");
		dove.GuiText = Panel("text");
		dove.DialogueBox = new GameObject("box");
		Collider bird = Body("dove", "k1");
		dove.SendMessage("OnTriggerEnter", bird);
		ReleaseWithSteps(dove, bird, "v", 2);
		Assert.Equal(2, dove.conv);
		ReleaseWithSteps(dove, bird, "v", 0);
		Assert.Equal("Press L to catch the dove.", dove.GuiText.GetComponent<GUIText>().text);
		// With L held, a stay in a zone tagged k3 loads cat5.
		Input.SetKey("l", true);
		Engine.Frame();
		Stay(dove, Body("dove", "k3"));
		Engine.Frame();
		Assert.Equal("cat5", Application.loadedLevelName);

		Engine.Reset();
		CatConversation cats = Make<CatConversation>("player");
		cats.GuiText = Panel("text");
		cats.dia = new GameObject("dia");
		cats.box = new GameObject("box");
		Collider table = Body("table", "k1");
		cats.SendMessage("OnTriggerEnter", table);
		ReleaseWithSteps(cats, table, "v", 2);
		Assert.Equal(2, cats.conv);
		ReleaseWithSteps(cats, table, "v", 0);
		Assert.Equal("It is not under our table?  Press V", cats.GuiText.GetComponent<GUIText>().text);
	}

	[Fact]
	public void J10_jardin_V_pressed_before_the_f_zone_does_not_skip_its_question()
	{
		jardin fairy = Make<jardin>("fairy");
		fairy.gameObject.AddComponent<AudioSource>();
		fairy.GuiText = Panel("text");
		fairy.dia = new GameObject("dia");
		// V taps made before the f zone is entered must not step its talk, so the first stay still
		// shows the opening question.
		for (int i = 0; i < 3; i++) Tap("v");
		Collider well = Body("well", "f");
		fairy.SendMessage("OnTriggerEnter", well);
		Stay(fairy, well);
		Assert.Equal("Hum... What's your desire? Press V", fairy.GuiText.GetComponent<GUIText>().text);
		TapIn(fairy, well, "v");
		Assert.Equal("1-Milk 2-H2O 3-Cervoise", fairy.GuiText.GetComponent<GUIText>().text);
	}

	[Fact]
	public void J10_pecheurF_the_lure_first_swaps_the_piers_and_reloads_the_scene_on_its_next_touch()
	{
		// The first pier starts inactive. The lure's first touch swaps which pier is active and
		// retags the lure b, and its second touch reloads pecheurF.
		pecheurF fisher = Make<pecheurF>("fisher");
		fisher.pier = new GameObject("pier");
		fisher.pier2 = new GameObject("pier2");
		fisher.pier.active = false;
		Collider lure = Body("lure", "a");
		fisher.LureObject = lure.gameObject;
		Engine.Frame();
		fisher.SendMessage("OnTriggerEnter", lure);
		Engine.Frame();
		Assert.True(fisher.pier.active);
		Assert.False(fisher.pier2.active);
		Assert.Equal("b", lure.tag);
		Assert.Equal("", Application.loadedLevelName);
		fisher.SendMessage("OnTriggerEnter", lure);
		Engine.Frame();
		Assert.Equal("pecheurF", Application.loadedLevelName);
	}

	[Fact]
	public void J10_pecheur_takes_the_offer_on_key_1_though_its_release_falls_between_physics_steps()
	{
		pecheur talk = Make<pecheur>("player");
		talk.gameObject.AddComponent<AudioSource>();
		talk.GuiText = Panel("text");
		talk.DialogPanel = new GameObject("panel");
		talk.drill = new GameObject("drill");
		talk.drill2 = new GameObject("drill2");
		talk.drill.active = false;
		Collider sailor = Body("sailor", "b");
		Engine.Frame();
		talk.SendMessage("OnTriggerEnter", sailor);
		// 420 stays, 8.4 s of 0.02 s frames, bring up the offer line.
		for (int i = 0; i < 420; i++) Stay(talk, sailor);
		Assert.Equal("Dont Panic! Relax, men! Do you want catch fish? 1-Yes 2-No", talk.GuiText.GetComponent<GUIText>().text);
		// Key 1 is pressed in a frame with a step and released in a frame without one. The next
		// step must still take the offer, setting dryll to 1 and switching which drill is active.
		Input.SetKey("1", true);
		Stay(talk, sailor);
		Input.SetKey("1", false);
		Engine.Frame();
		Stay(talk, sailor);
		Assert.Equal(1, talk.dryll);
		Assert.True(talk.drill.active && !talk.drill2.active);
	}

	[Fact]
	public void J10_pecheurC_leaving_a_villager_stops_its_waiting_lines_from_breaking_into_the_next_talk()
	{
		pecheurC talk = Make<pecheurC>("player");
		talk.GuiText = Panel("text");
		talk.DialogPanel = new GameObject("panel");
		Collider first = Body("sailor", "f"), second = Body("fisher", "etoile4");
		Engine.Frame();
		talk.SendMessage("OnTriggerEnter", first);
		// Fifty stays with the f sailor start its waiting lines, and leaving must keep them out of
		// the next talk. So after 175 stays the etoile4 villager shows its first line with conv 1,
		// and 30 more bring its next line.
		for (int i = 0; i < 50; i++) Stay(talk, first);
		talk.SendMessage("OnTriggerExit", first);
		talk.SendMessage("OnTriggerEnter", second);
		for (int i = 0; i < 175; i++) Stay(talk, second);
		Assert.Equal(1, talk.conv);
		Assert.Equal("You is english? Ya?? ", talk.GuiText.GetComponent<GUIText>().text);
		for (int i = 0; i < 30; i++) Stay(talk, second);
		Assert.Equal("Hum... Sorry! Vät go¢£hj!", talk.GuiText.GetComponent<GUIText>().text);
	}

	[Fact]
	public void J10_puit4b_nine_space_releases_walk_the_monologue_and_load_campagne65()
	{
		puit4b talk = Make<puit4b>("monster");
		talk.dialogueObject = Panel("dialogue");
		talk.menu = new GameObject("menu");
		// The panel starts inactive, and the first frame switches it on with the opening line.
		talk.dialogueObject.SetActive(false);
		Engine.Frame();
		Assert.True(talk.dialogueObject.active);
		Assert.Equal("You want meet the monster?!", talk.dialogueObject.GetComponent<GUIText>().text);
		// Eight space taps reach the last line with nothing loaded. The ninth tap loads
		// campagne65.
		for (int i = 0; i < 8; i++) Tap("space");
		Assert.Equal("Thank of your courage!", talk.dialogueObject.GetComponent<GUIText>().text);
		Assert.Equal("", Application.loadedLevelName);
		Tap("space");
		Assert.Equal("campagne65", Application.loadedLevelName);
	}

	static QuestionGuide Guide()
	{
		// QuestionGuide relies on an object named musi carrying dont2. Without it, the first frame
		// throws a NullReferenceException.
		new GameObject("musi").AddComponent<dont2>();
		QuestionGuide guide = Make<QuestionGuide>("guide");
		guide.GuiText = Panel("text");
		return guide;
	}

	[Fact]
	public void J10_QuestionGuide_space_asks_and_2_loads_arab_w3_dropping_the_music()
	{
		QuestionGuide guide = Guide();
		GameObject music = GameObject.Find("musi");
		// Two taps reach the question. Holding 2 loads arab_w3 and sets feary on the music, which
		// is gone by the next frame.
		Tap("space");
		Tap("space");
		Assert.Equal("What is the most beautiful thing? ", guide.GuiText.GetComponent<GUIText>().text);
		Input.SetKey("2", true);
		Engine.Frame();
		Assert.Equal("arab_w3", Application.loadedLevelName);
		Assert.True(music.GetComponent<dont2>().feary);
		Engine.Frame();
		Assert.True(music == null);
	}

	[Fact]
	public void J10_QuestionGuide_1_loads_arab_w1_keeping_the_music_and_the_fourth_space_keeps_the_choices()
	{
		QuestionGuide guide = Guide();
		GameObject music = GameObject.Find("musi");
		// The fourth tap keeps the choices on screen and leaves conv at 0. Holding 1 then loads
		// arab_w1, and the music stays.
		for (int i = 0; i < 4; i++) Tap("space");
		Assert.Equal("1- Jewell  2- Dream  3- Throne", guide.GuiText.GetComponent<GUIText>().text);
		Assert.Equal(0, guide.conv);
		Input.SetKey("1", true);
		Engine.Frames(2);
		Assert.Equal("arab_w1", Application.loadedLevelName);
		Assert.True(music != null);
	}

	[Fact]
	public void J10_QuestionGuide_without_the_music_object_throws()
	{
		Make<QuestionGuide>("guide");
		Assert.Throws<System.NullReferenceException>(() => Engine.Frame());
	}

	static dia_alle Passenger()
	{
		dia_alle talk = Make<dia_alle>("passenger");
		talk.gameObject.AddComponent<AudioSource>();
		talk.GuiText = Panel("text");
		talk.dia = new GameObject("dia");
		talk.hum = new AudioClip { name = "hum" };
		// Runs one frame before returning so the passenger is set up before the clicks start.
		Engine.Frame();
		return talk;
	}

	[Fact]
	public void J11_dia_alle_clicks_step_the_lines_and_the_coffee_answer_1_loads_trainC()
	{
		dia_alle talk = Passenger();
		// Each OnMouseUp steps one line, and the first plays the hum clip once.
		talk.SendMessage("OnMouseUp");
		Assert.Equal("204? Natürlich!We are together! ", talk.GuiText.GetComponent<GUIText>().text);
		Assert.Equal("hum", Assert.Single(talk.GetComponent<AudioSource>().played).name);
		for (int i = 0; i < 3; i++) talk.SendMessage("OnMouseUp");
		Assert.Equal("Hum ... You would take a coffee? 1-Yes 2-No", talk.GuiText.GetComponent<GUIText>().text);
		Input.SetKey("1", true);
		Engine.Frame();
		Assert.Equal("trainC", Application.loadedLevelName);
	}

	[Fact]
	public void J11_dia_alle_keys_wait_for_the_question_arrows_close_and_answers_move_the_branches_on()
	{
		dia_alle talk = Passenger();
		talk.SendMessage("OnMouseUp");
		// An answer key pressed before the question loads nothing. A left tap closes the dialogue
		// and resets conv to 0.
		Input.SetKey("2", true);
		Engine.Frame();
		Assert.Equal("", Application.loadedLevelName);
		Input.SetKey("2", false);
		Tap("left");
		Assert.False(talk.dia.active);
		Assert.Equal(0, talk.conv);

		// rendu selects the branch. From 1, six clicks reach a yes/no, and answer 1 moves rendu to
		// 2 and hides the text without a load. A click and 2 then move rendu to 3, and two more
		// clicks load trainD.
		talk.rendu = 1;
		for (int i = 0; i < 6; i++) talk.SendMessage("OnMouseUp");
		Assert.Equal("1-Yes 2-No", talk.GuiText.GetComponent<GUIText>().text);
		Input.SetKey("1", true);
		Engine.Frame();
		Input.SetKey("1", false);
		Engine.Frame();
		Assert.Equal(2, talk.rendu);
		Assert.False(talk.GuiText.active);
		Assert.Equal("", Application.loadedLevelName);
		talk.SendMessage("OnMouseUp");
		Input.SetKey("2", true);
		Engine.Frame();
		Assert.Equal(3, talk.rendu);
		talk.SendMessage("OnMouseUp");
		talk.SendMessage("OnMouseUp");
		Engine.Frame();
		Assert.Equal("trainD", Application.loadedLevelName);
	}

	[Fact]
	public void J11_dia_key_click_loads_trainE()
	{
		// A single click on the key loads trainE after one frame.
		Make<dia_key>("key").SendMessage("OnMouseUp");
		Engine.Frame();
		Assert.Equal("trainE", Application.loadedLevelName);
	}
}
