using UnityEngine;
using Xunit;

public class IslandTests : GameTest
{
	static IslandOneController Island()
	{
		IslandOneController hero = Make<IslandOneController>("hero", "Player");
		hero.gameObject.AddComponent<AudioSource>();
		hero.roc = new AudioClip { name = "roc" };
		hero.CollectableOne = new GameObject("pickup1");
		hero.CollectableTwo = new GameObject("pickup2");
		return hero;
	}

	[Fact]
	public void J17_IslandOneController_takes_the_pickups_d_e_f_in_order_and_f_loads_tourC()
	{
		IslandOneController hero = Island();
		Collider one = hero.CollectableOne.AddComponent<Collider>();
		Collider two = hero.CollectableTwo.AddComponent<Collider>();
		hero.SendMessage("OnTriggerEnter", two);
		hero.SendMessage("OnTriggerEnter", one);
		Engine.Frame();
		Assert.Equal("Untagged", hero.CollectableTwo.tag);
		hero.SendMessage("OnTriggerEnter", Body("rock", "d"));
		Assert.Equal("e", hero.CollectableOne.tag);
		hero.SendMessage("OnTriggerEnter", one);
		Assert.Equal("f", hero.CollectableTwo.tag);
		Assert.Equal(2, hero.audio.played.Count);
		hero.SendMessage("OnTriggerEnter", two);
		Engine.Frame();
		Assert.Equal("tourC", Application.loadedLevelName);
	}

	[Fact]
	public void J17_IslandOneController_releasing_E_at_k1_drops_the_rope_and_the_port_turns_deadly()
	{
		IslandOneController hero = Island();
		hero.port = new GameObject("port");
		hero.corde = new GameObject("rope");
		hero.cor = new GameObject("fallen");
		hero.cur = new GameObject("cursor");
		hero.cor.active = false;
		hero.cur.active = false;
		Collider lever = Body("lever", "k1");
		Input.SetKey("e", true);
		Engine.Frame();
		hero.SendMessage("OnTriggerStay", lever);
		Assert.True(hero.corde != null);
		Input.SetKey("e", false);
		Engine.Frame();
		hero.SendMessage("OnTriggerStay", lever);
		Engine.Frame();
		Assert.True(hero.corde == null);
		Assert.True(hero.cor.active && hero.cur.active);
		hero.SendMessage("OnTriggerEnter", hero.port.AddComponent<Collider>());
		Engine.Frame();
		Assert.Equal("iles_esca3", Application.loadedLevelName);
	}

	[Fact]
	public void J17_thunder_flashes_twice_and_sounds_once_per_strike()
	{
		thunder sky = Make<thunder>("sky");
		sky.gameObject.AddComponent<AudioSource>();
		sky.FirstFlash = new GameObject("flash1");
		sky.SecondFlash = new GameObject("flash2");
		sky.FirstFlash.SetActive(false);
		sky.SecondFlash.SetActive(false);
		Engine.Frame();
		Assert.True(sky.FirstFlash.activeSelf);
		Engine.Frames(25);
		Assert.False(sky.FirstFlash.activeSelf);
		Assert.Single(sky.audio.played);
		Engine.Frames(5);
		Assert.True(sky.SecondFlash.activeSelf);
		Engine.Frames(100);
		Assert.False(sky.SecondFlash.activeSelf);
		Assert.Single(sky.audio.played);
		sky.StrikeEnabled = 1;
		Engine.Frames(40);
		Assert.Equal(2, sky.audio.played.Count);
	}
}
