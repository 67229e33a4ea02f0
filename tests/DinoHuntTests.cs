/*
 * Exercises the dinosaur-hunt scripts: conta losing a point when the hero dies, hero_dino draining
 * energy and burning a victim for score, and dinoA dying from a hit. Score is read from the static
 * KongAPI fields, which the tests set before relying on them. Hunter builds what hero_dino and
 * dinoA need: the item_poljaune text, an ItemStats object kept in the static item field, and one
 * GameObject for each listed field of hero_dino.
 */
using UnityEngine;
using Xunit;

public class DinoHuntTests : GameTest
{
	[Fact]
	public void J16_conta_entering_mort2_or_leaving_k1_costs_a_point_sends_it_and_reloads_dinoA()
	{
		KongAPI.scoreSubmitPending = false;
		conta hero = Make<conta>("hero", "Player");
		// Entering mort2 turns the hero's toad of 12 into 11 in KongAPI and flags a score
		// submission.
		hero.toad = 12;
		hero.SendMessage("OnTriggerEnter", Body("pit", "mort2"));
		Assert.Equal(11, KongAPI.toad);
		Assert.True(KongAPI.scoreSubmitPending);
		Engine.Frame();
		Assert.Equal("dinoA", Application.loadedLevelName);
		// A fresh hero has toad 0 while inside k1. Leaving k1 then costs a point, and KongAPI.toad
		// becomes -1, below zero.
		hero = Make<conta>("hero", "Player");
		Collider zone = Body("zone", "k1");
		hero.SendMessage("OnTriggerEnter", zone);
		Assert.Equal(0, hero.toad);
		hero.SendMessage("OnTriggerExit", zone);
		Assert.Equal(-1, KongAPI.toad);
	}

	/// <summary>
	/// Shared between Hunter and the tests so they can read energyy and stonefire after the hero
	/// acts.
	/// </summary>
	static ItemStats item;

	static hero_dino Hunter()
	{
		new GameObject("item_poljaune").AddComponent<GUIText>();
		item = Make<ItemStats>("item");
		hero_dino hero = Make<hero_dino>("hero", "Player");
		hero.gameObject.AddComponent<AudioSource>();
		// Sets each field by name through reflection. GetField returns null for a name that does
		// not exist, so a misspelt name would throw here.
		foreach (string field in new[] { "CameraWalk", "CameraZoom", "CameraBurn", "boiss", "boiss2", "reste", "smoke" })
			typeof(hero_dino).GetField(field).SetValue(hero, new GameObject(field));
		return hero;
	}

	[Fact]
	public void J16_hero_dino_drains_energy_stones_feed_the_fire_and_a_victim_burns_for_the_score()
	{
		KongAPI.toad = 0;
		hero_dino hero = Hunter();
		Engine.Frames(10);
		// Ten frames leave the energy at 990.
		Assert.Equal(990, item.energyy);
		Collider victim = Body("victim", "mort4");
		// With no fire stones, touching the victim does not burn it: it still exists after a
		// frame.
		hero.SendMessage("OnTriggerEnter", victim);
		Engine.Frame();
		Assert.True(victim != null);
		hero.SendMessage("OnTriggerEnter", Body("stone", "stone"));
		// One stone sets stonefire to 5.
		Assert.Equal(5, item.stonefire);
		hero.SendMessage("OnTriggerEnter", victim);
		Engine.Frame();
		Assert.True(victim == null);
		Assert.Equal(0, item.stonefire);
		// The burn uses all 5 stones and adds 25000 energy and one point. The two frames run since
		// the 990 reading take another 2.
		Assert.Equal(990 - 2 + 25000, item.energyy);
		Assert.Equal(1, KongAPI.toad);
		Assert.True(hero.CameraBurn.active && hero.boiss.active);
		Assert.NotNull(GameObject.Find("reste(Clone)"));
		// After 300 frames the walk camera is back on and the burn camera is off.
		Engine.Frames(300);
		Assert.True(hero.CameraWalk.active);
		Assert.False(hero.CameraBurn.active);
		hero.SendMessage("OnTriggerEnter", Body("exit", "k2"));
		// Exit k2 raises the score from 1 to 51, and dinoB loads on the next frame.
		Assert.Equal(51, KongAPI.toad);
		Engine.Frame();
		Assert.Equal("dinoB", Application.loadedLevelName);
	}

	[Fact]
	public void J16_dinoA_a_mons_hit_kills_it_and_retags_the_victim_and_the_hero_for_the_burn()
	{
		hero_dino hero = Hunter();
		GameObject dino = new GameObject("dino");
		dino.AddComponent<Animation>();
		dino.AddComponent<AudioSource>();
		dino.AddComponent<Rigidbody>();
		ChaseBehavior chase = dino.AddComponent<ChaseBehavior>();
		dinoA beast = dino.AddComponent<dinoA>();
		beast.hero = hero.gameObject;
		beast.Victim = new GameObject("carcass");
		beast.bois = new GameObject("wood") { active = false };
		beast.cap = new GameObject("cap");
		beast.peau = new GameObject("skin");
		beast.peau.AddComponent<Renderer>();
		beast.sang = new Material();
		// The hero holds one piece of wood, which the kill uses up.
		hero.bois = 1;
		Engine.Frame();
		// A mons hit retags the carcass mort4 and the hero mort3, the tag pair that the first
		// hero_dino test burns on.
		dino.SendMessage("OnTriggerEnter", Body("spear", "mons"));
		Assert.Equal("mort4", beast.Victim.tag);
		Assert.Equal("mort3", hero.tag);
		Assert.Equal(0, hero.bois);
		Assert.True(beast.bois.active);
		Assert.Same(beast.sang, beast.peau.renderer.sharedMaterial);
		// After 110 frames the cap is destroyed, both death animations have played, and the body
		// is kinematic.
		Engine.Frames(110);
		Assert.True(beast.cap == null);
		Assert.Equal(new[] { "mort", "mort2" }, dino.animation.played);
		Assert.True(dino.rigidbody.isKinematic);
		dino.SendMessage("OnTriggerEnter", Body("player", "Player"));
		Assert.Equal(0, chase.ok);
		// Setting five stones directly lets the hero burn the carcass on the next frame.
		item.stonefire = 5;
		hero.SendMessage("OnTriggerEnter", beast.Victim.AddComponent<Collider>());
		Engine.Frame();
		Assert.True(beast.Victim == null);
	}
}
