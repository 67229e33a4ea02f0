/*
 * Drives the level scripts that react to a key or a trigger by loading a scene, moving a panel or
 * switching cameras, and reads the results from Application.loadedLevelName and from object state.
 * Each test builds its objects with the GameTest helpers Make and Body. It sends collisions
 * through SendMessage with a tagged collider, holds keys with Input.SetKey or Tap, and advances
 * time with Engine.Frame or Engine.Frames. Every check of the level name comes after at least one
 * frame has run.
 */
using UnityEngine;
using Xunit;

public class AnswerAndDoorTests : GameTest
{
	[Fact]
	public void J8_LevelHotkeys_key_3_loads_falaise17_and_key_1_falaise11()
	{
		Make<LevelHotkeys>("keys");
		Input.SetKey("3", true);
		Engine.Frame();
		Assert.Equal("falaise17", Application.loadedLevelName);
		// Key 3 is released because both hotkey objects stay in the scene. With only key 1 held,
		// the expected level is falaise11 and not falaise17.
		Input.SetKey("3", false);
		Make<LevelHotkeys>("keys");
		Input.SetKey("1", true);
		Engine.Frame();
		Assert.Equal("falaise11", Application.loadedLevelName);
	}

	/// <summary>
	/// Builds the buro3 room with its pass panel and fade texture, then runs one frame so each test
	/// starts from a room that has already updated once.
	/// </summary>
	static buro3 Buro()
	{
		buro3 room = Make<buro3>("player");
		room.pass = new GameObject("pass");
		room.fadeOutTexture = new Texture2D { name = "black" };
		Engine.Frame();
		return room;
	}

	[Fact]
	public void J8_buro3_on_k1_shows_the_code_panel_and_7_loads_buroA4()
	{
		buro3 room = Buro();
		room.SendMessage("OnTriggerEnter", Body("desk", "k1"));
		// Entering the k1 trigger moves the pass panel to its fixed visible position.
		Assert.Equal(new Vector3(289.8196f, 37.24147f, -78.01293f), room.pass.transform.position);
		Input.SetKey("7", true);
		Engine.Frame();
		Assert.Equal("buroA4", Application.loadedLevelName);
	}

	[Fact]
	public void J8_buro3_takes_no_digit_off_k1_hides_the_panel_on_leaving_and_a_wrong_digit_ends_the_game()
	{
		buro3 room = Buro();
		Collider desk = Body("desk", "k1");
		// Holding 7 before any k1 entry must load nothing, so the level name stays empty.
		Input.SetKey("7", true);
		Engine.Frame();
		Assert.Equal("", Application.loadedLevelName);
		Input.SetKey("7", false);
		room.SendMessage("OnTriggerEnter", desk);
		room.SendMessage("OnTriggerExit", desk);
		// After the hero leaves k1, the panel is back at its hidden height and the exit is still
		// locked.
		Assert.Equal(-31.7009f, room.pass.transform.position.y);
		Assert.False(room.ExitUnlocked);
		room.SendMessage("OnTriggerEnter", desk);
		// Inside k1, a digit other than 7 loads buro_over.
		Input.SetKey("3", true);
		Engine.Frame();
		Assert.Equal("buro_over", Application.loadedLevelName);
	}

	[Fact]
	public void J8_puit3_key_4_loads_puit_h_and_key_1_the_game_over()
	{
		Make<puit3>("player");
		Input.SetKey("4", true);
		Engine.Frame();
		Assert.Equal("puit-h", Application.loadedLevelName);
		// Key 4 is released first, so both puit3 objects see only key 1.
		Input.SetKey("4", false);
		Make<puit3>("player");
		Input.SetKey("1", true);
		Engine.Frame();
		Assert.Equal("p-game_over", Application.loadedLevelName);
	}

	[Fact]
	public void J9_woody2_fades_in_then_aviron_loads_woody3_and_escape_toggles_the_cursor_lock()
	{
		woody2 scene = Make<woody2>("player");
		scene.fadeOutTexture = new Texture2D { name = "black" };
		Engine.Frame();
		// Assert.Single requires exactly one GUI entry: the fade texture at alpha 0.99 after the
		// first frame.
		Assert.Equal("texture black alpha 0.99", Assert.Single(GUI.shown));
		Engine.Frames(49);
		// After 50 frames the alpha has dropped to 0.70, and after 200 frames it has reached 0.
		Assert.Equal("texture black alpha 0.70", Assert.Single(GUI.shown));
		Engine.Frames(150);
		Assert.Equal("texture black alpha 0.00", Assert.Single(GUI.shown));
		// Each tap of Escape flips the cursor lock.
		Tap("escape");
		Assert.True(Screen.lockCursor);
		Tap("escape");
		Assert.False(Screen.lockCursor);
		scene.SendMessage("OnTriggerEnter", Body("oar", "aviron"));
		Engine.Frame();
		Assert.Equal("woody3", Application.loadedLevelName);
	}

	[Fact]
	public void J9_nostalgie_b_loads_nos2_and_an_unknown_tag_loads_nothing()
	{
		nostalgie door = Make<nostalgie>("player");
		// The unmatched tag i loads nothing.
		door.SendMessage("OnTriggerEnter", Body("memory", "i"));
		Engine.Frame();
		Assert.Equal("", Application.loadedLevelName);
		door.SendMessage("OnTriggerEnter", Body("memory", "b"));
		Engine.Frame();
		Assert.Equal("nos2", Application.loadedLevelName);
	}

	[Fact]
	public void J9_Level1ExitTrigger_player_loads_bomb1()
	{
		Level1ExitTrigger exit = Make<Level1ExitTrigger>("exit");
		exit.SendMessage("OnTriggerEnter", Body("hero", "Player"));
		Engine.Frame();
		Assert.Equal("bomb1", Application.loadedLevelName);
	}

	[Fact]
	public void J9_cosmos_hands_over_to_the_second_camera_after_64_s()
	{
		cosmos ship = Make<cosmos>("ship");
		ship.InitialCamera = new GameObject("cam1");
		ship.SecondCamera = new GameObject("cam2");
		ship.ThirdCamera = new GameObject("cam3");
		ship.SecondCamera.SetActive(false);
		// After 3150 frames the switch has not yet happened and the third camera is still on.
		// After 100 more frames the second camera is on and the third is off.
		Engine.Frames(3150);
		Assert.False(ship.SecondCamera.activeSelf);
		Assert.True(ship.ThirdCamera.activeSelf);
		Engine.Frames(100);
		Assert.True(ship.SecondCamera.activeSelf);
		Assert.False(ship.ThirdCamera.activeSelf);
	}
}
