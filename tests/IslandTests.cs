/*
 * Drives the island controllers through trigger messages, key state and stepped frames, then
 * checks tags, active flags, played clips and the loaded level after each step. Island() and
 * Interior() build a hero tagged Player with an AudioSource and the scene objects its controller
 * reads. Each test sends OnTriggerEnter, OnTriggerStay or OnTriggerExit itself, so the order of
 * those calls and of Engine.Frame is the sequence under test. Played sounds are counted through
 * audio.played, and level loads are read from Application.loadedLevelName.
 */
using UnityEngine;
using Xunit;

public class IslandTests : GameTest
{
	/// <summary>
	/// The pickups start with no Collider, so each test attaches its own and sends that same
	/// Collider back as the trigger.
	/// </summary>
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
		// Touching both pickups before the d rock must not start the chain, so pickup2 is still
		// Untagged after a frame.
		hero.SendMessage("OnTriggerEnter", two);
		hero.SendMessage("OnTriggerEnter", one);
		Engine.Frame();
		Assert.Equal("Untagged", hero.CollectableTwo.tag);
		// The d rock tags pickup1 as e, and taking pickup1 then tags pickup2 as f. Two clips have
		// been played by the time f is set.
		hero.SendMessage("OnTriggerEnter", Body("rock", "d"));
		Assert.Equal("e", hero.CollectableOne.tag);
		hero.SendMessage("OnTriggerEnter", one);
		Assert.Equal("f", hero.CollectableTwo.tag);
		Assert.Equal(2, hero.audio.played.Count);
		// Taking the f pickup loads tourC, which is read after one frame.
		hero.SendMessage("OnTriggerEnter", two);
		Engine.Frame();
		Assert.Equal("tourC", Application.loadedLevelName);
	}

	[Fact]
	public void J17_IslandOneController_E_at_k1_drops_the_rope_though_its_release_falls_between_physics_steps_and_the_port_turns_deadly()
	{
		IslandOneController hero = Island();
		hero.port = new GameObject("port");
		hero.corde = new GameObject("rope");
		hero.cor = new GameObject("fallen");
		hero.cur = new GameObject("cursor");
		// cor and cur start inactive, so the final assert proves that the lever turns them on.
		hero.cor.active = false;
		hero.cur.active = false;
		Collider lever = Body("lever", "k1");
		Engine.Frame();
		// Standing on k1 without E must leave corde in place.
		hero.SendMessage("OnTriggerStay", lever);
		Engine.Frame();
		Assert.True(hero.corde != null);
		// E goes down, one frame runs, the lever stay is sent, and E is released before the next
		// frame. The two frames after it pass with no stay, so the key press and the stay never
		// share a frame, yet corde must still end up destroyed.
		Input.SetKey("e", true);
		Engine.Frame();
		hero.SendMessage("OnTriggerStay", lever);
		Input.SetKey("e", false);
		Engine.Frame();
		Engine.Frame();
		hero.SendMessage("OnTriggerStay", lever);
		Engine.Frame();
		Assert.True(hero.corde == null);
		Assert.True(hero.cor.active && hero.cur.active);
		// Once the rope is down, entering port loads iles_esca3.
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
		// One frame turns FirstFlash on. The later windows check that it is off by 26 frames, that
		// SecondFlash is on by 31 and off by 131, and that only one sound plays across the whole
		// strike.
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
		// StrikeEnabled set to 1 lets a second strike run within 40 frames, which adds exactly one
		// more sound.
		sky.StrikeEnabled = 1;
		Engine.Frames(40);
		Assert.Equal(2, sky.audio.played.Count);
	}

	[Fact]
	public void J17_FlagSetter_the_three_lever_zones_held_together_open_the_door_of_IslandInteriorController2()
	{
		IslandInteriorController2 hero = Make<IslandInteriorController2>("hero", "Player");
		hero.gameObject.AddComponent<AudioSource>();
		GameObject door = hero.door1 = new GameObject("door");
		// The levers get iden 1 to 3, and all of them point at the same hero, which reads their
		// flags.
		FlagSetter[] levers = new FlagSetter[3];
		for (int i = 0; i < 3; i++)
		{
			levers[i] = Make<FlagSetter>("lever");
			levers[i].iden = i + 1;
			levers[i].hero = hero.gameObject;
		}
		Collider weight = Body("weight", "k1");
		// Lever 1 enters and then leaves before lever 3 enters, so only levers 2 and 3 are held
		// and the door must survive.
		levers[0].SendMessage("OnTriggerEnter", weight);
		levers[1].SendMessage("OnTriggerEnter", weight);
		levers[0].SendMessage("OnTriggerExit", weight);
		levers[2].SendMessage("OnTriggerEnter", weight);
		Engine.Frames(2);
		Assert.True(door != null);
		// Re-entering lever 1 makes all three held at once. The door is destroyed within two
		// frames and exactly one sound plays.
		levers[0].SendMessage("OnTriggerEnter", weight);
		Engine.Frames(2);
		Assert.True(door == null);
		Assert.Single(hero.audio.played);
	}

	/// <summary>
	/// The four parts start inactive and are set through reflection by field name, so a field that
	/// is missing here makes GetField return null and SetValue throw.
	/// </summary>
	static IslandInteriorController Interior()
	{
		IslandInteriorController hero = Make<IslandInteriorController>("hero", "Player");
		hero.gameObject.AddComponent<AudioSource>();
		hero.roue = Make<Rotator>("wheel").gameObject;
		hero.door1 = new GameObject("door");
		hero.door1.AddComponent<Rigidbody>().isKinematic = true;
		foreach (string name in new[] { "chaineb", "chainea", "col", "finn" })
		{
			GameObject part = new GameObject(name);
			part.SetActive(false);
			typeof(IslandInteriorController).GetField(name).SetValue(hero, part);
		}
		return hero;
	}

	[Fact]
	public void J17_IslandInteriorController_the_chain_zone_turns_the_wheel_shows_the_chain_at_4_s_and_drops_the_door_at_12_s()
	{
		IslandInteriorController hero = Interior();
		Collider chain = Body("chain", "cil3");
		// Enter plus a single stay on cil3 starts the timed run. At 190 frames the wheel's ok is 1
		// and chaineb is still hidden. By 210 frames chaineb shows, the 4 s of the name. By 610
		// frames chainea and col show and the door falls with gravity, the 12 s of the name.
		hero.SendMessage("OnTriggerEnter", chain);
		hero.SendMessage("OnTriggerStay", chain);
		Engine.Frames(190);
		Assert.Equal(1, hero.roue.GetComponent<Rotator>().ok);
		Assert.False(hero.chaineb.activeSelf);
		Engine.Frames(20);
		Assert.True(hero.chaineb.activeSelf);
		Engine.Frames(400);
		Assert.True(hero.chainea.activeSelf && hero.col.activeSelf);
		Assert.False(hero.door1.rigidbody.isKinematic);
		Assert.True(hero.door1.rigidbody.useGravity);
	}

	[Fact]
	public void J17_IslandInteriorController_leaving_early_cancels_the_steps_c_arms_the_wheel_and_e_sends_5()
	{
		// toad is static, so it is zeroed first to keep a value left by another test out of the 5
		// check.
		KongAPI.toad = 0;
		IslandInteriorController hero = Interior();
		Collider chain = Body("chain", "cil3");
		hero.SendMessage("OnTriggerEnter", chain);
		// Leaving right away cancels the timed steps, so 700 frames later the door is still
		// kinematic.
		hero.SendMessage("OnTriggerExit", chain);
		Engine.Frames(700);
		Assert.True(hero.door1.rigidbody.isKinematic);
		Collider wheel = Body("wheel zone", "Untagged");
		hero.rouee = wheel.gameObject;
		// The c lever is touched before the wheel zone. Within 110 frames after that, the wheel
		// turns at -1 and the door is destroyed.
		hero.SendMessage("OnTriggerEnter", Body("lever", "c"));
		hero.SendMessage("OnTriggerEnter", wheel);
		Engine.Frames(110);
		Assert.Equal(-1f, hero.roue.GetComponent<Rotator>().rotationSpeed);
		Assert.True(hero.door1 == null);
		// The e zone shows finn and sets toad to 5 at once, with no frame in between.
		hero.SendMessage("OnTriggerEnter", Body("end", "e"));
		Assert.True(hero.finn.activeSelf);
		Assert.Equal(5, KongAPI.toad);
	}
}
