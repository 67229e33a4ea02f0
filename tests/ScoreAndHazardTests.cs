/*
 * Checks score and hazard handlers carried by the player. Pickups raise a score shown in a GUIText
 * and sent to KongAPI, while exit or death tags load levels; a health counter and multi-step
 * unlocks are covered too. KongAPI's static fields toad and scoreSubmitPending outlive a single
 * test, so tests set them before relying on them. Each test builds the hero with Make and fills
 * its fields by hand, fires OnTriggerEnter through SendMessage, and runs an Engine frame before
 * reading Application.loadedLevelName.
 */
using UnityEngine;
using Xunit;

public class ScoreAndHazardTests : GameTest
{
	static GUIText Label(string name)
	{
		return new GameObject(name).AddComponent<GUIText>();
	}

	[Fact]
	public void J30_J32_enfant_feeds_ScoreDisplay_nono_adds_1_and_k8_adds_55_then_loads_guerre_end()
	{
		// Cleared first because KongAPI is static and an earlier test may have left a submit
		// pending.
		KongAPI.scoreSubmitPending = false;
		GUIText shown = Label("item_poljaune");
		ScoreDisplay display = Make<ScoreDisplay>("item");
		display.score = 9;
		enfant hero = Make<enfant>("hero", "Player");
		hero.gameObject.AddComponent<AudioSource>();
		Engine.Frame();
		// The display was given 9, yet after the first frame the label shows 0. The later totals
		// of 1 and 56 therefore count from zero.
		Assert.Equal("SCORE : 0", shown.text);
		Collider pickup = Body("child", "nono");
		hero.SendMessage("OnTriggerEnter", pickup);
		Engine.Frame();
		Assert.Equal("SCORE : 1", shown.text);
		// Destroyed objects compare equal to null in Unity, so the nono pickup has been removed.
		Assert.True(pickup == null);
		Assert.Equal(1, KongAPI.toad);
		Assert.True(KongAPI.scoreSubmitPending);
		// k8 adds 55 to the running 1, giving 56 on the score and in KongAPI before any frame
		// runs. The level change shows only after the next frame.
		hero.SendMessage("OnTriggerEnter", Body("end", "k8"));
		Assert.Equal(56, display.score);
		Assert.Equal(56, KongAPI.toad);
		Engine.Frame();
		Assert.Equal("guerre_end", Application.loadedLevelName);
	}

	[Fact]
	public void J32_enfant_a_mort2_loads_guerre2b_and_without_the_score_object_it_fails()
	{
		Make<ScoreDisplay>("item");
		Label("item_poljaune");
		enfant hero = Make<enfant>("hero", "Player");
		Engine.Frame();
		hero.SendMessage("OnTriggerEnter", Body("mine", "mort2"));
		Engine.Frame();
		Assert.Equal("guerre2b", Application.loadedLevelName);
		// A second hero made after the level load must throw on its next frame. Per the test name,
		// the cause is the score object it can no longer find.
		Make<enfant>("hero", "Player");
		Assert.ThrowsAny<System.Exception>(() => Engine.Frame());
	}

	[Fact]
	public void J30_ScoreController_k1_adds_1_and_k2_adds_5_shown_and_sent_the_light_dims_and_a_loads_abyzB()
	{
		// Zeroed so the check below proves the hero itself published its starting toad of 3.
		KongAPI.toad = 0;
		ScoreController hero = Make<ScoreController>("hero", "Player");
		hero.gameObject.AddComponent<AudioSource>();
		hero.toad = 3;
		GUIText shown = Label("score");
		hero.ScoreText = shown.gameObject;
		hero.SceneLight = new GameObject("sun");
		Light sun = hero.SceneLight.AddComponent<Light>();
		hero.MainCamera = new GameObject("cam");
		Camera cam = hero.MainCamera.AddComponent<Camera>();
		cam.far = 502f;
		// Over ten frames the light loses 0.0006 intensity a frame, 1 − 0.006 = 0.994, and the
		// camera's far plane goes from 502 to 500.
		Engine.Frames(10);
		Assert.Equal(3, KongAPI.toad);
		Assert.Equal(1f - 10 * 0.0006f, sun.intensity, 4);
		Assert.Equal(500f, cam.far);
		KongAPI.scoreSubmitPending = false;
		// k1 adds 1 to 3 and k2 adds 5 more, giving 4 and then 9. The text keeps its two leading
		// spaces.
		hero.SendMessage("OnTriggerEnter", Body("gem", "k1"));
		Assert.Equal("  Score : 4", shown.text);
		hero.SendMessage("OnTriggerEnter", Body("gem", "k2"));
		Assert.Equal("  Score : 9", shown.text);
		Assert.Equal(9, KongAPI.toad);
		Assert.True(KongAPI.scoreSubmitPending);
		// Both pickups together leave a single recorded sound on the hero's source.
		Assert.Single(hero.audio.played);
		hero.SendMessage("OnTriggerEnter", Body("exit", "a"));
		Engine.Frame();
		Assert.Equal("abyzB", Application.loadedLevelName);
	}

	static eboulis Rockfall()
	{
		// Fills each field eboulis touches. The gas object starts inactive so the d step can be
		// seen switching it on.
		eboulis hero = Make<eboulis>("hero", "Player");
		hero.gameObject.AddComponent<AudioSource>();
		hero.ebou = new GameObject("rocks");
		hero.motot = new GameObject("exit");
		hero.gazz = new GameObject("gas");
		hero.gazz.active = false;
		return hero;
	}

	[Fact]
	public void J32_eboulis_each_b_hit_costs_15_and_below_1_health_reloads_norda2()
	{
		eboulis hero = Rockfall();
		// Six hits of 15 leave 10, so health starts at 100. The seventh hit takes it to −5, below
		// 1, and reloads norda2.
		for (int i = 0; i < 6; i++) hero.SendMessage("OnTriggerEnter", Body("rock", "b"));
		Engine.Frame();
		Assert.Equal(10, hero.health);
		Assert.Equal("", Application.loadedLevelName);
		hero.SendMessage("OnTriggerEnter", Body("rock", "b"));
		Engine.Frame();
		Assert.Equal("norda2", Application.loadedLevelName);
	}

	[Fact]
	public void J32_eboulis_the_part_d_opens_the_exit_e_loads_norda3_and_a_drops_rocks()
	{
		eboulis hero = Rockfall();
		Collider exit = hero.motot.AddComponent<Collider>();
		// Touching the exit before the d part is taken loads nothing. The a slide spawns a copy of
		// the rocks object, named rocks(Clone).
		hero.SendMessage("OnTriggerEnter", exit);
		hero.SendMessage("OnTriggerEnter", Body("slide", "a"));
		Engine.Frame();
		Assert.Equal("", Application.loadedLevelName);
		Assert.NotNull(GameObject.Find("rocks(Clone)"));
		// Taking the d part destroys it and switches the gas on. After that, the same exit
		// collider loads norda3.
		Collider part = Body("part", "d");
		hero.SendMessage("OnTriggerEnter", part);
		Engine.Frame();
		Assert.True(part == null);
		Assert.True(hero.gazz.active);
		hero.SendMessage("OnTriggerEnter", exit);
		Engine.Frame();
		Assert.Equal("norda3", Application.loadedLevelName);
	}

	[Fact]
	public void J32_venise_its_story_steps_retag_the_people_send_progress_and_load_the_next_parts()
	{
		venise hero = Make<venise>("hero", "Player");
		hero.gameObject.AddComponent<AudioSource>();
		// Each story object is created and stored in its public field by reflection, one new
		// GameObject per name.
		foreach (string name in new[] { "Diamond1", "Diamond2", "Marker", "key", "Female", "femnoir2", "catnoir", "sortie", "mercinoir" })
			typeof(venise).GetField(name).SetValue(hero, new GameObject(name));
		Collider female = hero.Female.AddComponent<Collider>();
		// KongAPI.toad reads 1, 2, 5 and then 3 as the steps run. It is set to a progress value at
		// each step, not added to.
		hero.SendMessage("OnTriggerEnter", Body("gondola", "c"));
		Assert.Equal(1, KongAPI.toad);
		hero.SendMessage("OnTriggerEnter", female);
		Assert.Equal(2, KongAPI.toad);
		Assert.True(hero.Diamond2.activeSelf);
		// The first g gate loads nothing. After the cat, femnoir2 and door steps, the same gate
		// loads veniseB.
		hero.SendMessage("OnTriggerEnter", Body("gate", "g"));
		Engine.Frame();
		Assert.Equal("", Application.loadedLevelName);
		hero.SendMessage("OnTriggerEnter", Body("cat", "k2"));
		hero.SendMessage("OnTriggerEnter", hero.femnoir2.AddComponent<Collider>());
		Assert.Equal(5, KongAPI.toad);
		Assert.True(hero.sortie.activeSelf);
		hero.SendMessage("OnTriggerEnter", Body("door", "e"));
		Assert.Equal(3, KongAPI.toad);
		hero.SendMessage("OnTriggerEnter", Body("gate", "g"));
		Engine.Frame();
		Assert.Equal("veniseB", Application.loadedLevelName);
		// Fresh heroes check the shortcut exits: a loads veniseA2 and k4 loads veniseD.
		foreach (string[] exit in new[] { new[] { "a", "veniseA2" }, new[] { "k4", "veniseD" } })
		{
			hero = Make<venise>("hero", "Player");
			hero.SendMessage("OnTriggerEnter", Body("exit", exit[0]));
			Engine.Frame();
			Assert.Equal(exit[1], Application.loadedLevelName);
		}
	}
}
