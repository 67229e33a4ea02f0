/*
 * Plays the paper levels' dialogue, trades, powers and traps through the V, E, A and number keys
 * plus trigger messages. It checks the dialog box, its text, friend tags, ItemStats counters and
 * the loaded level. Level<T> builds every level the same way, filling through Set whichever shared
 * field names the hero class declares. It keeps the box, text line, first friend and music object
 * in static fields that the tests read afterward. ReleaseV presses and releases V over two frames
 * and then sends at most one stay, so each test controls how a key release and a trigger stay
 * share frames.
 */
using UnityEngine;
using Xunit;

public class PaperWorldTests : GameTest
{
	/// <summary>
	/// These are static, so each Level call replaces them, and only the newest level's objects are
	/// reachable from them.
	/// </summary>
	static GameObject box, line, friendOne, music;

	static T Level<T>() where T : MonoBehaviour
	{
		// The mus object carries dont2, so the level tests can see whether a level keeps or
		// destroys the music.
		music = new GameObject("mus");
		music.AddComponent<dont2>();
		T hero = Make<T>("hero", "Player");
		hero.gameObject.AddComponent<AudioSource>();
		box = new GameObject("box");
		box.SetActive(false);
		line = new GameObject("line");
		line.AddComponent<GUIText>();
		friendOne = new GameObject("friend1");
		// Both spellings of the dialogue box field are set, and Set skips whichever the class
		// lacks, so one Level serves every paper class.
		Set(hero, "dialogueBox", box);
		Set(hero, "DialogueBox", box);
		Set(hero, "GuiText", line);
		Set(hero, "friendOne", friendOne);
		foreach (string field in new[] { "friendTwo", "star", "miam" }) Set(hero, field, new GameObject(field));
		Engine.Frame();
		return hero;
	}

	/// <summary>
	/// GetField finds only public fields, and a null result is skipped without error.
	/// </summary>
	static void Set(object hero, string field, object value)
	{
		System.Reflection.FieldInfo f = hero.GetType().GetField(field);
		if (f != null) f.SetValue(hero, value);
	}

	/// <summary>
	/// The stay comes after the release frame, so the hero sees V's release and the zone in
	/// separate frames. hero is used only when zone is given, which lets paperg pass null for both.
	/// </summary>
	static string ReleaseV(Component hero, Collider zone)
	{
		Input.SetKey("v", true);
		Engine.Frame();
		Input.SetKey("v", false);
		Engine.Frame();
		if (zone != null) hero.SendMessage("OnTriggerStay", zone);
		// The result is null whenever the box is hidden, so a null return means the dialog has
		// closed.
		return box.activeSelf ? line.GetComponent<GUIText>().text : null;
	}

	[Fact]
	public void J14_paperd_the_etoile2_friend_says_its_lines_before_it_turns_etoile3_reading_each_V_release_once()
	{
		paperd hero = Level<paperd>();
		friendOne.tag = "etoile2";
		Collider friend = friendOne.AddComponent<Collider>();
		hero.SendMessage("OnTriggerEnter", friend);
		hero.SendMessage("OnTriggerStay", friend);
		Assert.Equal("Tïrtstï? Hum...", ReleaseV(hero, friend));
		// This release gets no stay of its own. The two stays after it advance only one line, so a
		// release is read at most once however many stays follow.
		ReleaseV(hero, null);
		hero.SendMessage("OnTriggerStay", friend);
		hero.SendMessage("OnTriggerStay", friend);
		Assert.Equal("Shëë nëver viuw wynt'r!", line.GetComponent<GUIText>().text);
		ReleaseV(hero, null);
		// An extra frame between the release and the stay still lets that release be read.
		Engine.Frame();
		hero.SendMessage("OnTriggerStay", friend);
		Assert.Equal("Shëë iz cûryouz!", line.GetComponent<GUIText>().text);
		Assert.Equal("etoile2", friendOne.tag);
		// The release after the last line closes the box and retags the friend as etoile3, and the
		// next release shows the etoile3 line.
		Assert.Null(ReleaseV(hero, friend));
		Assert.Equal("etoile3", friendOne.tag);
		Assert.Equal("Yo ZTOP imitäth MEEE!!!", ReleaseV(hero, friend));
	}

	[Fact]
	public void J14_paper_reads_each_V_or_E_release_once_with_two_physics_steps_or_none_in_its_frame()
	{
		paper hero = Level<paper>();
		Set(hero, "miam2", new GameObject("miam2"));
		Collider friend = Body("friend", "etoile2");
		// One release followed by two stays must raise conv only to 1.
		ReleaseV(hero, null);
		hero.SendMessage("OnTriggerStay", friend);
		hero.SendMessage("OnTriggerStay", friend);
		Assert.Equal(1, hero.conv);
		ReleaseV(hero, null);
		Engine.Frame();
		hero.SendMessage("OnTriggerStay", friend);
		Assert.Equal("Butt, thë starw yz veri heïg. Yow kan't touch!", line.GetComponent<GUIText>().text);
		Collider star = Body("star", "etoile");
		// E is read like V: a tap, a frame, then a stay on the star sets bouche to 2.
		Tap("e");
		Engine.Frame();
		hero.SendMessage("OnTriggerStay", star);
		Assert.Equal(2, hero.bouche);
	}

	[Fact]
	public void J14_paperd_V_steps_a_friends_lines_and_a_drops_the_music_and_loads_papere()
	{
		paperd hero = Level<paperd>();
		Collider friend = Body("friend", "etoile");
		hero.SendMessage("OnTriggerStay", friend);
		Assert.False(box.activeSelf);
		Assert.Equal("Hello, Xöpy! Tïrtsï, yo sai? ", ReleaseV(hero, friend));
		Assert.Equal("Hum... Zorri! ", ReleaseV(hero, friend));
		// Exiting the friend hides the box, and the next release starts that friend's lines from
		// the first one again.
		hero.SendMessage("OnTriggerExit", friend);
		Assert.False(box.activeSelf);
		Assert.Equal("Hello, Xöpy! Tïrtsï, yo sai? ", ReleaseV(hero, friend));
		ReleaseV(hero, friend);
		ReleaseV(hero, friend);
		// The fourth release after the exit finds the box closed.
		Assert.Null(ReleaseV(hero, friend));
		// Exit zone a loads papere and destroys the mus object.
		hero.SendMessage("OnTriggerStay", Body("exit", "a"));
		Engine.Frame();
		Assert.Equal("papere", Application.loadedLevelName);
		Assert.True(music == null);
	}

	[Fact]
	public void J14_papere_a_friend_seen_first_answers_as_the_other_a_keeps_the_music_and_without_it_the_level_fails()
	{
		papere hero = Level<papere>();
		// Meeting the etoile2 friend first retags friendOne as etoile3, which then answers with
		// its etoile3 line.
		hero.SendMessage("OnTriggerStay", Body("friend2", "etoile2"));
		Assert.Equal("etoile3", friendOne.tag);
		Assert.Equal("Find yoor ROAD! ", ReleaseV(hero, friendOne.AddComponent<Collider>()));
		hero.SendMessage("OnTriggerStay", Body("exit", "a"));
		Engine.Frame();
		Assert.Equal("paperf", Application.loadedLevelName);
		// papere keeps the music through its exit to paperf.
		Assert.True(music != null);
		// With mus gone, a fresh papere hero entering a mort2 pit is expected to throw.
		Object.DestroyImmediate(music);
		hero = Make<papere>("hero");
		hero.gameObject.AddComponent<AudioSource>();
		Engine.Frame();
		Assert.ThrowsAny<System.Exception>(() => hero.SendMessage("OnTriggerStay", Body("pit", "mort2")));
	}

	[Fact]
	public void J14_paperf_E_answers_the_quiz_right_and_keeps_the_star_on_and_A_loads_paperd2()
	{
		paperf hero = Level<paperf>();
		// E here loads nothing and leaves friendTwo tagged etoile. The star is turned off by hand
		// and is back on after one frame.
		Tap("e");
		Assert.Equal("", Application.loadedLevelName);
		Assert.Equal("etoile", hero.friendTwo.tag);
		hero.star.SetActive(false);
		Engine.Frame();
		Assert.True(hero.star.activeSelf);
		Assert.Equal("HOWW?!! Yoo 'now? ", ReleaseV(hero, hero.friendTwo.AddComponent<Collider>()));
		// A loads paperd2 at once.
		Tap("a");
		Assert.Equal("paperd2", Application.loadedLevelName);
	}

	[Fact]
	public void J14_paperg_three_V_releases_show_its_three_lines_and_the_fourth_closes()
	{
		Level<paperg>();
		// paperg steps its lines on V alone, so no zone is passed. The fourth release closes the
		// box and the fifth starts over.
		Assert.Equal("Yoo yz önn th hëad, pöp! ", ReleaseV(null, null));
		Assert.Equal("Hëy! DäD! Yoo yz comfortïble!", ReleaseV(null, null));
		Assert.Equal("Trävel! Yt'z funn!     END", ReleaseV(null, null));
		Assert.Null(ReleaseV(null, null));
		Assert.Equal("Yoo yz önn th hëad, pöp! ", ReleaseV(null, null));
	}

	[Fact]
	public void J14_paperb_with_too_few_yellow_rocks_key_1_is_refused_and_a_loads_paperc()
	{
		new GameObject("item_poljaune").AddComponent<GUIText>();
		ItemStats item = Make<ItemStats>("item");
		// 9 rocks is one short of the 10 the trade needs.
		item.rocheyellow = 9;
		paperb hero = Level<paperb>();
		hero.dialogBox = box;
		hero.Friend1 = friendOne;
		hero.pont = new GameObject("bridge") { active = false };
		Collider friend = friendOne.AddComponent<Collider>();
		friendOne.tag = "etoile";
		for (int i = 0; i < 3; i++) ReleaseV(hero, friend);
		Assert.Equal("1-Yes 2-No  ", ReleaseV(hero, friend));
		// Key 1 is refused: the rocks stay at 9, the bridge stays hidden and the box closes. The
		// next release shows the refusal line.
		Tap("1");
		Assert.Equal(9, item.rocheyellow);
		Assert.False(hero.pont.active || box.activeSelf);
		Assert.Equal("Yoo dont hav 10 rockYellow!  ", ReleaseV(hero, friend));
		hero.SendMessage("OnTriggerStay", Body("exit", "a"));
		Engine.Frame();
		Assert.Equal("paperc", Application.loadedLevelName);
	}

	static paperc Paperc(ItemStats item)
	{
		paperc hero = Level<paperc>();
		hero.hero = hero.gameObject;
		foreach (string field in new[] { "pollen", "pollen2", "OrangePrefab", "nuage2" })
			Set(hero, field, new GameObject(field).transform);
		// fade3 starts disabled, so the trap test can see the trap turn it on.
		hero.gameObject.AddComponent<fade3>().enabled = false;
		return hero;
	}

	[Fact]
	public void J14_paperc_each_power_spends_3_of_its_counter_while_it_has_more_than_2()
	{
		new GameObject("item_poljaune").AddComponent<GUIText>();
		ItemStats item = Make<ItemStats>("item");
		item.rocheyellow = 7;
		item.pollenblue = 3;
		item.noirr = 3;
		paperc hero = Paperc(item);
		hero.HeroBody = new GameObject("body");
		hero.HeroBody.AddComponent<Renderer>();
		hero.blackm = new Material();
		hero.herom = new Material();
		hero.miam2 = new GameObject("countdown");
		hero.miam2.AddComponent<Renderer>();
		hero.miam2.AddComponent<sprite_compo>();
		// Each power needs more than 2 and costs 3, so three taps of 4 take rocheyellow from 7 to
		// 4 to 1. The third tap finds 1 and does nothing.
		for (int i = 0; i < 3; i++) Tap("4");
		Assert.Equal(1, item.rocheyellow);
		// Key 1 takes pollenblue from 3 to 0 and clones nuage2. Key 5 takes noirr from 3 to 0 and
		// puts blackm on HeroBody.
		Tap("1");
		Assert.Equal(0, item.pollenblue);
		Assert.NotNull(GameObject.Find("nuage2(Clone)"));
		Tap("5");
		Assert.Equal(0, item.noirr);
		Assert.Same(hero.blackm, hero.HeroBody.renderer.sharedMaterial);
		Collider trap = Body("trap", "mort3");
		// While blackm is on, the mort3 trap leaves the hero at the origin. After 560 frames herom
		// is back, and the same trap moves the hero to 15, 4.5, 1.7.
		hero.SendMessage("OnTriggerStay", trap);
		Assert.Equal(Vector3.zero, hero.transform.position);
		Engine.Frames(560);
		Assert.Same(hero.herom, hero.HeroBody.renderer.sharedMaterial);
		hero.SendMessage("OnTriggerStay", trap);
		Assert.Equal(new Vector3(15, 4.5f, 1.7f), hero.transform.position);
	}

	[Fact]
	public void J14_paperc_a_deadly_trap_flashes_the_fade_moves_the_hero_back_and_costs_the_counts()
	{
		new GameObject("item_poljaune").AddComponent<GUIText>();
		ItemStats item = Make<ItemStats>("item");
		item.rocheyellow = 4;
		paperc hero = Paperc(item);
		fade3 fade = hero.GetComponent<fade3>();
		// A mort2 pit enables fade with ff 2 and moves the hero to 15, 4.5, 1.7. It takes
		// rocheyellow from 4 to 3 and pollenblue from 0 to -1, and noirr ends at 0.
		hero.SendMessage("OnTriggerEnter", Body("pit", "mort2"));
		Assert.True(fade.enabled);
		Assert.Equal(2, fade.ff);
		Assert.Equal(new Vector3(15, 4.5f, 1.7f), hero.transform.position);
		Assert.Equal(3, item.rocheyellow);
		Assert.Equal(-1, item.pollenblue);
		Assert.Equal(0, item.noirr);
		// The fade turns itself off between 148 and 152 frames.
		Engine.Frames(148);
		Assert.True(fade.enabled);
		Engine.Frames(4);
		Assert.False(fade.enabled);
	}
}
