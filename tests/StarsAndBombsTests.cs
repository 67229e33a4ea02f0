/*
 * Tests the star-collecting and bomb-level scripts. StarCollector reacts to star and colour-block
 * triggers, BombLevelSwitcher reloads or skips stages, catch counts stars and removes what it
 * touches, and marche plays a step sound per press. Each test fires tagged colliders from Body at
 * the hero, runs an Engine frame and checks the loaded level, the sounds played or the objects
 * left.
 */
using UnityEngine;
using Xunit;

public class StarsAndBombsTests : GameTest
{
	/// <summary>
	/// Fills each field StarCollector uses and puts a Renderer on the target so its material can be
	/// swapped.
	/// </summary>
	static StarCollector Collector()
	{
		StarCollector hero = Make<StarCollector>("hero", "Player");
		hero.gameObject.AddComponent<AudioSource>();
		hero.etoiles = new GameObject("sparkle").transform;
		hero.couleurs = new GameObject("colours").transform;
		hero.TargetObject = new GameObject("ground");
		hero.TargetObject.AddComponent<Renderer>();
		return hero;
	}

	[Fact]
	public void J15_StarCollector_the_fourth_star_loads_the_next_bomb_level()
	{
		StarCollector hero = Collector();
		AudioSource source = hero.audio;
		Engine.Frame();
		// Each of the first three etoile3 stars is destroyed without a level load. The fourth
		// loads bomb4, and each of the four plays a sound.
		for (int i = 0; i < 3; i++)
		{
			Collider star = Body("star", "etoile3");
			hero.SendMessage("OnTriggerEnter", star);
			Engine.Frame();
			Assert.True(star == null);
		}
		Assert.Equal("", Application.loadedLevelName);
		hero.SendMessage("OnTriggerEnter", Body("star", "etoile3"));
		Engine.Frame();
		Assert.Equal("bomb4", Application.loadedLevelName);
		Assert.Equal(4, source.played.Count);
	}

	[Fact]
	public void J15_StarCollector_a_bonus_hides_the_target_and_loads_its_level_after_2_s()
	{
		StarCollector hero = Collector();
		GameObject target = hero.TargetObject;
		// The h bonus destroys the target object, then bomb7 loads 2 s later. The load has not
		// happened by frame 96 and has by frame 106, with 2 s being 100 frames.
		hero.SendMessage("OnTriggerEnter", Body("bonus", "h"));
		Engine.Frame();
		Assert.True(target == null);
		Engine.Frames(95);
		Assert.Equal("", Application.loadedLevelName);
		Engine.Frames(10);
		Assert.Equal("bomb7", Application.loadedLevelName);
	}

	[Fact]
	public void J15_StarCollector_colour_blocks_swap_the_material_and_retag_the_hero_and_stars_of_two_kinds_do_not_mix()
	{
		StarCollector hero = Collector();
		hero.RedMaterial = new Material();
		hero.BlueMaterial = new Material();
		// Each block puts its material on the target's renderer and retags the hero red or blue.
		hero.SendMessage("OnTriggerEnter", Body("block", "red_bloc"));
		Assert.Same(hero.RedMaterial, hero.TargetObject.renderer.sharedMaterial);
		Assert.Equal("red", hero.tag);
		hero.SendMessage("OnTriggerEnter", Body("block", "blue_bloc"));
		Assert.Same(hero.BlueMaterial, hero.TargetObject.renderer.sharedMaterial);
		Assert.Equal("blue", hero.tag);
		// Three etoile and three etoile2 stars, mixed together, load nothing.
		foreach (string kind in new[] { "etoile", "etoile", "etoile2", "etoile2", "etoile", "etoile2" })
			hero.SendMessage("OnTriggerEnter", Body("star", kind));
		Engine.Frame();
		Assert.Equal("", Application.loadedLevelName);
	}

	[Fact]
	public void J15_BombLevelSwitcher_reloads_its_stage_on_a_or_releasing_up_and_k1_loads_bomb2()
	{
		BombLevelSwitcher stage = Make<BombLevelSwitcher>("hero");
		stage.Level = 3;
		// Releasing up with Level 3 loads bomb3. Fresh switchers then show that a loads bomb1 and
		// k1 loads bomb2.
		Tap("up");
		Assert.Equal("bomb3", Application.loadedLevelName);
		stage = Make<BombLevelSwitcher>("hero");
		stage.SendMessage("OnTriggerEnter", Body("restart", "a"));
		Engine.Frame();
		Assert.Equal("bomb1", Application.loadedLevelName);
		stage = Make<BombLevelSwitcher>("hero");
		stage.SendMessage("OnTriggerEnter", Body("skip", "k1"));
		Engine.Frame();
		Assert.Equal("bomb2", Application.loadedLevelName);
	}

	[Fact]
	public void J15_BombLevelSwitcher_a_Level_with_no_scene_reloads_nothing()
	{
		BombLevelSwitcher stage = Make<BombLevelSwitcher>("hero");
		stage.Level = 5;
		// Level 5 has no scene behind it, so neither a w tap nor an a trigger loads anything.
		Tap("w");
		stage.SendMessage("OnTriggerEnter", Body("restart", "a"));
		Engine.Frame();
		Assert.Equal("", Application.loadedLevelName);
	}

	[Fact]
	public void J15_catch_five_etoile2_load_mush28_every_touched_object_goes_and_an_etoile3_loads_mush27()
	{
		@catch hero = Make<@catch>("hero");
		Collider rock = Body("rock", "Untagged");
		// Any touched object is destroyed, even an Untagged one. Four etoile2 stars are not
		// enough; the fifth loads mush28.
		hero.SendMessage("OnTriggerEnter", rock);
		for (int i = 0; i < 4; i++) hero.SendMessage("OnTriggerEnter", Body("star", "etoile2"));
		Engine.Frame();
		Assert.True(rock == null);
		Assert.Equal("", Application.loadedLevelName);
		hero.SendMessage("OnTriggerEnter", Body("star", "etoile2"));
		Engine.Frame();
		Assert.Equal("mush28", Application.loadedLevelName);
		// A fresh catch loads mush27 on a single etoile3.
		Make<@catch>("hero").SendMessage("OnTriggerEnter", Body("star", "etoile3"));
		Engine.Frame();
		Assert.Equal("mush27", Application.loadedLevelName);
	}

	[Fact]
	public void J15_marche_steps_sound_once_per_press_of_up_and_a_star_loads_mush26()
	{
		marche hero = Make<marche>("hero");
		AudioSource source = hero.gameObject.AddComponent<AudioSource>();
		hero.marh1 = new AudioClip { name = "step" };
		// Holding up for three frames plays one step. Releasing and tapping again plays a second,
		// and both are marh1.
		Input.SetKey("up", true);
		Engine.Frames(3);
		Assert.Single(source.played);
		Input.SetKey("up", false);
		Engine.Frame();
		Tap("up");
		Assert.Equal(2, source.played.Count);
		Assert.All(source.played, c => Assert.Same(hero.marh1, c));
		hero.SendMessage("OnTriggerEnter", Body("star", "etoile"));
		Engine.Frame();
		Assert.Equal("mush26", Application.loadedLevelName);
	}
}
