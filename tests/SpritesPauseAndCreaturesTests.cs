using UnityEngine;
using Xunit;

public class SpritesPauseAndCreaturesTests : GameTest
{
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
		Engine.Frames(4);
		Assert.Equal(0f, m.mainTextureOffset.x, 3);
		Engine.Frames(5);
		Assert.Equal(0.25f, m.mainTextureOffset.x, 3);
		Engine.Frames(8);
		Assert.Equal(0.75f, m.mainTextureOffset.x, 3);
		sheet.totalCells = 1;
		sheet.colNumber = 2;
		Engine.Frame();
		Assert.Equal(0.5f, m.mainTextureOffset.x, 3);
	}

	[Fact]
	public void fade3_enabled_with_ff_2_starts_dark_and_clears_and_draws_nothing_once_disabled()
	{
		fade3 fade = Make<fade3>("hero");
		fade.fadeOutTexture = new Texture2D { name = "noir" };
		Engine.Frames(100);
		fade.enabled = true;
		fade.ff = 2;
		Engine.Frame();
		Assert.Contains("texture noir alpha 0.99", GUI.shown);
		Assert.Equal(1, fade.ff);
		Engine.Frames(50);
		Assert.Contains("texture noir alpha 0.69", GUI.shown);
		fade.enabled = false;
		Engine.Frame();
		Assert.Empty(GUI.shown);
	}

	[Fact]
	public void J24_collisionObjets_portal_wants_nine_diamonds_then_loads_Menu_after_5_s()
	{
		diamantScript.diamants = 0;
		message.affichageTexte = false;
		Make<message>("message");
		collisionObjets hero = Make<collisionObjets>("hero");
		hero.telepPref = Make<Rigidbody>("telep");
		hero.SendMessage("OnTriggerEnter", Body("portal", "teleporteur"));
		Engine.Frame();
		Assert.Contains("Vous avez besoin de plus de diamants pour activer le portail.", GUI.shown);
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
		Engine.Frames(300);
		Assert.NotEqual(Vector3.zero, bird.transform.position);
		Assert.True(bird.transform.position.magnitude < 11f);
		bird.SendMessage("OnTriggerEnter", player);
		Assert.Equal(0, wander.ok);
		Assert.Equal(1, chase.ok);
		Assert.Contains(hit.crie, bird.audio.played);
		float before = Vector3.Distance(bird.transform.position, player.transform.position);
		Engine.Frames(50);
		Assert.InRange(Vector3.Distance(bird.transform.position, player.transform.position), before - 3.01f, before - 2.99f);
	}
}
