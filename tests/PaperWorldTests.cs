using UnityEngine;
using Xunit;

public class PaperWorldTests : GameTest
{
	static GameObject box, line, friendOne, music;

	static T Level<T>() where T : MonoBehaviour
	{
		music = new GameObject("mus");
		music.AddComponent<dont2>();
		T hero = Make<T>("hero", "Player");
		hero.gameObject.AddComponent<AudioSource>();
		box = new GameObject("box");
		box.SetActive(false);
		line = new GameObject("line");
		line.AddComponent<GUIText>();
		friendOne = new GameObject("friend1");
		Set(hero, "dialogueBox", box);
		Set(hero, "DialogueBox", box);
		Set(hero, "GuiText", line);
		Set(hero, "friendOne", friendOne);
		foreach (string field in new[] { "friendTwo", "star", "miam" }) Set(hero, field, new GameObject(field));
		Engine.Frame();
		return hero;
	}

	static void Set(object hero, string field, object value)
	{
		System.Reflection.FieldInfo f = hero.GetType().GetField(field);
		if (f != null) f.SetValue(hero, value);
	}

	static string ReleaseV(Component hero, Collider zone)
	{
		Input.SetKey("v", true);
		Engine.Frame();
		Input.SetKey("v", false);
		Engine.Frame();
		if (zone != null) hero.SendMessage("OnTriggerStay", zone);
		return box.activeSelf ? line.GetComponent<GUIText>().text : null;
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
		hero.SendMessage("OnTriggerExit", friend);
		Assert.False(box.activeSelf);
		Assert.Equal("Hello, Xöpy! Tïrtsï, yo sai? ", ReleaseV(hero, friend));
		ReleaseV(hero, friend);
		ReleaseV(hero, friend);
		Assert.Null(ReleaseV(hero, friend));
		hero.SendMessage("OnTriggerStay", Body("exit", "a"));
		Engine.Frame();
		Assert.Equal("papere", Application.loadedLevelName);
		Assert.True(music == null);
	}

	[Fact]
	public void J14_papere_a_friend_seen_first_answers_as_the_other_a_keeps_the_music_and_without_it_the_level_fails()
	{
		papere hero = Level<papere>();
		hero.SendMessage("OnTriggerStay", Body("friend2", "etoile2"));
		Assert.Equal("etoile3", friendOne.tag);
		Assert.Equal("Find yoor ROAD! ", ReleaseV(hero, friendOne.AddComponent<Collider>()));
		hero.SendMessage("OnTriggerStay", Body("exit", "a"));
		Engine.Frame();
		Assert.Equal("paperf", Application.loadedLevelName);
		Assert.True(music != null);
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
		Tap("e");
		Assert.Equal("", Application.loadedLevelName);
		Assert.Equal("etoile", hero.friendTwo.tag);
		hero.star.SetActive(false);
		Engine.Frame();
		Assert.True(hero.star.activeSelf);
		Assert.Equal("HOWW?!! Yoo 'now? ", ReleaseV(hero, hero.friendTwo.AddComponent<Collider>()));
		Tap("a");
		Assert.Equal("paperd2", Application.loadedLevelName);
	}

	[Fact]
	public void J14_paperg_three_V_releases_show_its_three_lines_and_the_fourth_closes()
	{
		Level<paperg>();
		Assert.Equal("Yoo yz önn th hëad, pöp! ", ReleaseV(null, null));
		Assert.Equal("Hëy! DäD! Yoo yz comfortïble!", ReleaseV(null, null));
		Assert.Equal("Trävel! Yt'z funn!     END", ReleaseV(null, null));
		Assert.Null(ReleaseV(null, null));
		Assert.Equal("Yoo yz önn th hëad, pöp! ", ReleaseV(null, null));
	}
}
