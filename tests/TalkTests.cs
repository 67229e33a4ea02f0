using UnityEngine;
using Xunit;

public class TalkTests : GameTest
{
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

	static WellDialogueTrigger Well()
	{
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
		talk.SendMessage("OnTriggerEnter", villager);
		Assert.True(talk.DialogueObject.active);
		Assert.Equal("Men are in the fields or digging wells.", talk.DialogueObject.GetComponent<GUIText>().text);
		talk.SendMessage("OnTriggerExit", villager);
		Assert.False(talk.DialogueObject.active);
		Assert.False(talk.menu.active);

		Collider home = Body("home", "cil5");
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
		TapIn(talk, jess, "space");
		Assert.Equal("cil4", talk.bar.tag);
		Assert.Equal("Untagged", talk.HomeObject.tag);
		talk.SendMessage("OnTriggerExit", jess);
		Assert.Equal(0, talk.conv);
		for (int i = 0; i < 4; i++) TapIn(talk, jess, "space");
		Assert.Equal("cil5", talk.HomeObject.tag);
		Assert.Equal(0, talk.conv);
		Assert.False(talk.DialogueObject.active);

		Collider home = Body("home", "cil5");
		TapIn(talk, home, "space");
		TapIn(talk, home, "space");
		Input.SetKey("2", true);
		Stay(talk, home);
		Engine.Frame();
		Assert.Equal("campagne20", Application.loadedLevelName);
	}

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
		Assert.Equal("k3", cat.tag);
		Assert.Equal("There is a red cat in the mirror. How to enter this mirror?", talk.GuiText.GetComponent<GUIText>().text);
		Stay(talk, cat);
		Assert.Equal("A LA LA LA! AYOYIYU. TROLOLOLO.  Press V", talk.GuiText.GetComponent<GUIText>().text);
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
	public void J10_puit4b_nine_space_releases_walk_the_monologue_and_load_campagne65()
	{
		puit4b talk = Make<puit4b>("monster");
		talk.dialogueObject = Panel("dialogue");
		talk.menu = new GameObject("menu");
		talk.dialogueObject.SetActive(false);
		Engine.Frame();
		Assert.True(talk.dialogueObject.active);
		Assert.Equal("You want meet the monster?!", talk.dialogueObject.GetComponent<GUIText>().text);
		for (int i = 0; i < 8; i++) Tap("space");
		Assert.Equal("Thank of your courage!", talk.dialogueObject.GetComponent<GUIText>().text);
		Assert.Equal("", Application.loadedLevelName);
		Tap("space");
		Assert.Equal("campagne65", Application.loadedLevelName);
	}

	static QuestionGuide Guide()
	{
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
		Engine.Frame();
		return talk;
	}

	[Fact]
	public void J11_dia_alle_clicks_step_the_lines_and_the_coffee_answer_1_loads_trainC()
	{
		dia_alle talk = Passenger();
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
		Input.SetKey("2", true);
		Engine.Frame();
		Assert.Equal("", Application.loadedLevelName);
		Input.SetKey("2", false);
		Tap("left");
		Assert.False(talk.dia.active);
		Assert.Equal(0, talk.conv);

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
		Make<dia_key>("key").SendMessage("OnMouseUp");
		Engine.Frame();
		Assert.Equal("trainE", Application.loadedLevelName);
	}
}
