/*
 * Covers sprite-sheet animation, a fall that fades the screen, chasing and wandering creatures, a
 * diamond-gated portal and the pause menu. Tests wire components by hand, step the engine, and
 * read back texture offsets, positions, static counters and GUI.shown, which is checked for the
 * text the game drew. Frames last 0.02 s. So a 3 s fade ends between frames 148 and 152, a 5 s
 * delay between 240 and 255, and a 3-units-a-second chase covers 3 units in 50 frames.
 */
using UnityEngine;
using Xunit;

public class SpritesPauseAndCreaturesTests : GameTest
{
	/// <summary>
	/// Adds the Renderer first because sprite_compo writes its offsets and scale into that
	/// renderer's material.
	/// </summary>
	static sprite_compo Sheet(GameObject go, int totalCells)
	{
		go.AddComponent<Renderer>();
		sprite_compo sheet = go.AddComponent<sprite_compo>();
		sheet.totalCells = totalCells;
		return sheet;
	}

	[Fact]
	public void J21_sprite2_holding_right_faces_right_and_shows_the_walk_row()
	{
		sprite2 hero = Make<sprite2>("hero");
		sprite_compo sheet = Sheet(hero.gameObject, 1);
		Engine.Frame();
		// Standing still shows the row at y offset 0.75. Holding right picks row 1 at 0.5, one
		// 0.25 step lower, flips the sprite with a negative x scale, and shows cells a quarter of
		// the sheet wide.
		Assert.Equal(0.75f, hero.renderer.material.mainTextureOffset.y, 3);
		Input.SetKey("right", true);
		Engine.Frame();
		Assert.Equal(1, sheet.rowNumber);
		Assert.True(hero.transform.localScale.x < 0);
		Assert.Equal(0.5f, hero.renderer.material.mainTextureOffset.y, 3);
		Assert.Equal(0.25f, hero.renderer.material.mainTextureScale.x, 3);
	}

	[Fact]
	public void sprite_compo_plays_the_row_cells_in_turn_from_colNumber()
	{
		sprite_compo sheet = Sheet(new GameObject("cow"), 4);
		Material m = sheet.renderer.material;
		// With four cells each a quarter wide, the x offset is the cell index × 0.25: cell 0 at
		// frame 4, cell 1 at frame 9 and cell 3 at frame 17.
		Engine.Frames(4);
		Assert.Equal(0f, m.mainTextureOffset.x, 3);
		Engine.Frames(5);
		Assert.Equal(0.25f, m.mainTextureOffset.x, 3);
		Engine.Frames(8);
		Assert.Equal(0.75f, m.mainTextureOffset.x, 3);
		// With a single cell the cycle stays put, so the offset comes from colNumber alone: 2 ×
		// 0.25 = 0.5.
		sheet.totalCells = 1;
		sheet.colNumber = 2;
		Engine.Frame();
		Assert.Equal(0.5f, m.mainTextureOffset.x, 3);
	}

	[Fact]
	public void J18_crazy_a_fall_moves_the_hero_back_and_shows_fade3_for_3_s()
	{
		GameObject hero = new GameObject("hero");
		hero.AddComponent<AudioSource>();
		fade3 fade = hero.AddComponent<fade3>();
		// fade3 starts disabled so the test can see the fall turn it on.
		fade.enabled = false;
		crazy farm = hero.AddComponent<crazy>();
		farm.hero = hero;
		farm.rep = new GameObject("rep");
		farm.rep.AddComponent<GUIText>();
		farm.LevelBanner = new GameObject("banner");
		farm.toad = 10;
		Engine.Frame();
		// The mort2 fall turns the fade on with ff 2, puts the hero back at (15, 4.5, 1.7) and
		// rewrites the rep label.
		hero.SendMessage("OnTriggerEnter", Body("ravine", "mort2"));
		Assert.True(fade.enabled);
		Assert.Equal(2, fade.ff);
		Assert.Equal(new Vector3(15, 4.5f, 1.7f), hero.transform.position);
		Assert.Equal("6 % ", farm.rep.guiText.text);
		// 3 s is 150 frames, so the fade is still on after 148 and off after 152.
		Engine.Frames(148);
		Assert.True(fade.enabled);
		Engine.Frames(4);
		Assert.False(fade.enabled);
	}

	[Fact]
	public void J16_dinoA_goes_after_the_player_who_comes_near_and_stops_when_they_leave()
	{
		GameObject dino = new GameObject("dino");
		dino.AddComponent<Animation>();
		dinoA hunt = dino.AddComponent<dinoA>();
		dino.AddComponent<ChaseBehavior>();
		hunt.hero = new GameObject("hero");
		hunt.hero.AddComponent<hero_dino>().enabled = false;
		Collider player = Body("player", "Player");
		player.transform.position = new Vector3(0, 0, 20);
		// The player sits 20 units away, and the dino does not move until its trigger reports
		// them.
		Engine.Frames(10);
		Assert.Equal(Vector3.zero, dino.transform.position);
		dino.SendMessage("OnTriggerEnter", player);
		// Fifty frames of chasing cover 3 units. After the exit the dino stays at z 3.
		Engine.Frames(50);
		Assert.Equal(3f, dino.transform.position.z, 2);
		dino.SendMessage("OnTriggerExit", player);
		Engine.Frames(50);
		Assert.Equal(3f, dino.transform.position.z, 2);
	}

	[Fact]
	public void J24_collisionObjets_portal_wants_nine_diamonds_then_loads_Menu_after_5_s()
	{
		// diamantScript.diamants and message.affichageTexte are static and are reset so no earlier
		// test leaks into this one.
		diamantScript.diamants = 0;
		message.affichageTexte = false;
		Make<message>("message");
		collisionObjets hero = Make<collisionObjets>("hero");
		hero.telepPref = Make<Rigidbody>("telep");
		// With no diamonds the portal only shows the refusal text.
		hero.SendMessage("OnTriggerEnter", Body("portal", "teleporteur"));
		Engine.Frame();
		Assert.Contains("Vous avez besoin de plus de diamants pour activer le portail.", GUI.shown);
		// The ninth diamond raises the count from 8 to 9 and is destroyed. The portal then shows
		// its success text and spawns an object named telepPref.
		diamantScript.diamants = 8;
		Collider diamond = Body("d9", "diamant");
		hero.SendMessage("OnTriggerEnter", diamond);
		Engine.Frame();
		Assert.Equal(9, diamantScript.diamants);
		Assert.True(diamond.gameObject == null);
		hero.SendMessage("OnTriggerEnter", Body("portal", "teleporteur"));
		Engine.Frame();
		Assert.Contains("Bravo ! Vous avez reussi a activer le portail magique.", GUI.shown);
		Assert.NotNull(GameObject.Find("telepPref"));
		// The Menu load comes 5 s, 250 frames, later: not yet after 240 and done after 255.
		Engine.Frames(240);
		Assert.Equal("", Application.loadedLevelName);
		Engine.Frames(15);
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void collisionObjets_at_nine_diamonds_leaves_a_diamond_and_says_so()
	{
		diamantScript.diamants = 9;
		message.affichageTexte = false;
		Make<message>("message");
		collisionObjets hero = Make<collisionObjets>("hero");
		Collider diamond = Body("d10", "diamant");
		// At the cap of nine the diamond stays, the count holds, no sound plays and the limit
		// message is shown.
		hero.SendMessage("OnTriggerEnter", diamond);
		Engine.Frame();
		Assert.Equal(9, diamantScript.diamants);
		Assert.True(diamond.gameObject != null);
		Assert.Empty(hero.audio.played);
		Assert.Contains("Vous avez atteint la limte maximale de diamants.", GUI.shown);
	}

	[Fact]
	public void J28_Escape_pauses_and_Resume_in_menuPause_restores_time_and_play()
	{
		GameObject game = new GameObject("game");
		updateScript play = game.AddComponent<updateScript>();
		menuPause menu = game.AddComponent<menuPause>();
		Engine.Frame();
		Assert.False(menu.enabled);
		Assert.False(Screen.showCursor);
		// Escape freezes time, shows the cursor, turns the menu on and the play script off. Resume
		// undoes each of these.
		Tap("escape");
		Assert.Equal(0f, Time.timeScale);
		Assert.True(Screen.showCursor);
		Assert.True(menu.enabled);
		Assert.False(play.enabled);
		Assert.Contains("Resume", GUI.shown);
		GUI.Click("Resume");
		Engine.Frame();
		Assert.Equal(1f, Time.timeScale);
		Assert.False(Screen.showCursor);
		Assert.True(play.enabled);
		Assert.False(menu.enabled);
		// One frame later the disabled menu draws no Resume button.
		Engine.Frame();
		Assert.DoesNotContain("Resume", GUI.shown);
	}

	[Fact]
	public void J31_BirdHitHandler_the_player_stops_the_wandering_and_the_bird_flies_at_them()
	{
		GameObject bird = new GameObject("bird");
		bird.AddComponent<AudioSource>();
		BirdHitHandler hit = bird.AddComponent<BirdHitHandler>();
		hit.crie = new AudioClip { name = "crie" };
		WanderBehavior wander = bird.AddComponent<WanderBehavior>();
		ChaseBehavior chase = bird.AddComponent<ChaseBehavior>();
		Collider player = Body("player", "Player");
		player.transform.position = new Vector3(30, 0, 0);
		// Three hundred frames of wandering move the bird but keep it within 11 units of the
		// origin, far from the player at x 30.
		Engine.Frames(300);
		Assert.NotEqual(Vector3.zero, bird.transform.position);
		Assert.True(bird.transform.position.magnitude < 11f);
		// The player's trigger stops the wandering, starts the chase and plays the crie clip.
		bird.SendMessage("OnTriggerEnter", player);
		Assert.Equal(0, wander.ok);
		Assert.Equal(1, chase.ok);
		Assert.Contains(hit.crie, bird.audio.played);
		float before = Vector3.Distance(bird.transform.position, player.transform.position);
		Engine.Frames(50);
		// Fifty frames of chasing close the gap by 3 units, give or take 0.01.
		Assert.InRange(Vector3.Distance(bird.transform.position, player.transform.position), before - 3.01f, before - 2.99f);
	}
}
