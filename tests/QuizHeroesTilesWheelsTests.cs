/*
 * Checks four behaviours through messages, held keys and frame steps. gameplay hands control and
 * camera to one of three heroes, QuestionPanel reacts to answer zones and submits scores, clic_col
 * tiles raise ColorPuzzle's colour counters, and IslandInteriorController2 turns wheels while
 * zones are occupied. Heroes builds the gameplay rig that the quiz tests reuse, so a hero switch
 * can be checked alongside the panel's answers. Controls counts a hero as driven only when both
 * its FPSInputController and CharacterController are enabled.
 */
using UnityEngine;
using Xunit;

public class QuizHeroesTilesWheelsTests : GameTest
{
	static gameplay Heroes()
	{
		gameplay play = Make<gameplay>("gameplay");
		play.hero1 = Hero("hero1");
		play.hero2 = Hero("hero2");
		play.hero3 = Hero("hero3");
		play.cam1 = new GameObject("cam1");
		play.cam2 = new GameObject("cam2");
		play.cam3 = new GameObject("cam3");
		return play;
	}

	static GameObject Hero(string name)
	{
		GameObject hero = Make<FPSInputController>(name).gameObject;
		hero.AddComponent<CharacterController>();
		return hero;
	}

	static bool Controls(GameObject hero)
	{
		return hero.GetComponent<FPSInputController>().enabled && hero.GetComponent<CharacterController>().enabled;
	}

	[Fact]
	public void J19_gameplay_key_2_hands_control_and_camera_to_hero2_only()
	{
		gameplay play = Heroes();
		Input.SetKey(KeyCode.Alpha2, true);
		Engine.Frame();
		Assert.True(Controls(play.hero2));
		// Either component left enabled on another hero fails the check, so hero1 and hero3 must
		// have both off.
		Assert.False(play.hero1.GetComponent<FPSInputController>().enabled || play.hero1.GetComponent<CharacterController>().enabled);
		Assert.False(play.hero3.GetComponent<FPSInputController>().enabled || play.hero3.GetComponent<CharacterController>().enabled);
		Assert.True(play.cam2.active);
		Assert.False(play.cam1.active || play.cam3.active);
	}

	[Fact]
	public void J19_gameplay_with_keys_held_together_3_wins_and_the_heights_are_pinned()
	{
		gameplay play = Heroes();
		// hero3 starts at height 9 to show that taking control places it at 0.97, while hero2 is
		// put at 2.05.
		play.hero3.transform.position = new Vector3(0f, 9f, 0f);
		Input.SetKey(KeyCode.Alpha1, true);
		Input.SetKey(KeyCode.Alpha3, true);
		Engine.Frame();
		Assert.True(Controls(play.hero3));
		Assert.False(Controls(play.hero1));
		Assert.True(play.cam3.active && !play.cam1.active);
		Assert.Equal(0.97f, play.hero3.transform.position.y, 3);
		Assert.Equal(2.05f, play.hero2.transform.position.y, 3);
	}

	/// <summary>
	/// Gives the panel the gameplay object, two answer objects, blue22 and three distinct
	/// materials, so a material swap can be identified by reference with Assert.Same.
	/// </summary>
	static QuestionPanel Quiz(gameplay play)
	{
		QuestionPanel panel = Make<QuestionPanel>("player");
		panel.gamep = play.gameObject;
		panel.AnswerObjectOne = Make<Renderer>("answer1").gameObject;
		panel.AnswerObjectThree = Make<Renderer>("answer3").gameObject;
		panel.blue22 = new GameObject("blue22");
		panel.AnswerMaterialOne = new Material();
		panel.AnswerMaterialThree = new Material();
		panel.DefaultMaterial = new Material();
		return panel;
	}

	[Fact]
	public void J13_QuestionPanel_key_1_in_an_answer_zone_switches_no_hero_and_the_right_key_sends_the_score()
	{
		// KongAPI's connection and pending flags are static and are set here, before the frames
		// that send the score.
		KongAPI.isConnected = true;
		KongAPI.scoreSubmitPending = false;
		Make<KongAPI>("KongAPI");
		gameplay play = Heroes();
		QuestionPanel panel = Quiz(play);
		Collider zone = Body("zone", "a");
		Engine.Frame();
		panel.SendMessage("OnTriggerStay", zone);
		Assert.Same(panel.AnswerMaterialOne, panel.AnswerObjectOne.renderer.sharedMaterial);
		// Key 1 pressed while staying in zone a leaves hero2 and cam2 in control, so in the zone
		// the key does not switch heroes.
		Input.SetKey(KeyCode.Alpha1, true);
		Engine.Frame();
		Assert.True(play.cam2.active && Controls(play.hero2));
		Input.SetKey(KeyCode.Alpha1, false);
		// Key 4 hides AnswerObjectOne, and the HighScore submit with value 1 appears in
		// pageRequests one frame after that stay.
		Input.SetKey(KeyCode.Alpha4, true);
		Engine.Frame();
		panel.SendMessage("OnTriggerStay", zone);
		Assert.False(panel.AnswerObjectOne.active);
		Engine.Frame();
		Assert.Contains("kongregate.stats.submit('HighScore',1)", Application.pageRequests);
	}

	[Fact]
	public void J13_QuestionPanel_the_end_zone_scores_once_however_long_the_player_stays_then_loads_lo_end()
	{
		QuestionPanel panel = Quiz(Heroes());
		Collider end = Body("end", "c");
		// Forty frames of OnTriggerStay in the end zone still leave the score at 1 on both the
		// panel and KongAPI; lo_end loads after twenty more frames.
		for (int i = 0; i < 40; i++)
		{
			Engine.Frame();
			panel.SendMessage("OnTriggerStay", end);
		}
		Assert.Equal(1, panel.toad);
		Assert.Equal(1, KongAPI.toad);
		Engine.Frames(20);
		Assert.Equal("lo_end", Application.loadedLevelName);
	}

	[Fact]
	public void J13_QuestionPanel_a_wrong_key_loads_gameo_zone_d_is_worth_2_and_leaving_gives_the_switch_back()
	{
		gameplay play = Heroes();
		QuestionPanel panel = Quiz(play);
		Collider d = Body("zoneD", "d");
		Engine.Frame();
		// Holding 2 while staying in zone d sets KongAPI.toad to 2 and hides blue22.
		Input.SetKey(KeyCode.Alpha2, true);
		Engine.Frame();
		panel.SendMessage("OnTriggerStay", d);
		Assert.Equal(2, KongAPI.toad);
		Assert.False(panel.blue22.active);
		Input.SetKey(KeyCode.Alpha2, false);
		// Leaving zone d restores DefaultMaterial on AnswerObjectThree; key 3 then switches to
		// hero3 and cam3, and staying in d with 3 held loads gameo on the next frame.
		panel.SendMessage("OnTriggerExit", d);
		Assert.Same(panel.DefaultMaterial, panel.AnswerObjectThree.renderer.sharedMaterial);
		Input.SetKey(KeyCode.Alpha3, true);
		Engine.Frame();
		Assert.True(play.cam3.active && !play.cam2.active);
		panel.SendMessage("OnTriggerStay", d);
		Engine.Frame();
		Assert.Equal("gameo", Application.loadedLevelName);
	}

	/// <summary>
	/// EnableFirst, deux, trois and quatre choose which of ColorPuzzle's four counters a click on
	/// this tile raises; each tile paints itself with its own four materials.
	/// </summary>
	static clic_col Tile(string name, int first, int two, int three, int four)
	{
		clic_col tile = Make<clic_col>(name);
		tile.TargetObject = tile.gameObject;
		tile.gameObject.AddComponent<Renderer>();
		tile.ColorMaterialOne = new Material();
		tile.ColorMaterialTwo = new Material();
		tile.ColorMaterialThree = new Material();
		tile.ColorMaterialFour = new Material();
		tile.EnableFirst = first;
		tile.deux = two;
		tile.trois = three;
		tile.quatre = four;
		return tile;
	}

	static void Click(Component tile, int times)
	{
		for (int i = 0; i < times; i++) tile.SendMessage("OnMouseUp");
	}

	[Fact]
	public void J23_clic_col_clicks_raise_ColorPuzzle_counters_and_3_2_3_4_loads_square4()
	{
		ColorPuzzle puzzle = Make<ColorPuzzle>("colo");
		// Traced: tileA raises counters 1 and 3 three times, tileB raises counter 2 twice and
		// tileC raises counter 4 three times, giving 3, 2, 3, 3 with no level loaded; one more
		// click on tileC makes 3, 2, 3, 4, which loads square4.
		clic_col oneThree = Tile("tileA", 1, 0, 1, 0);
		clic_col two = Tile("tileB", 0, 1, 0, 0);
		clic_col four = Tile("tileC", 0, 0, 0, 1);
		Engine.Frame();
		Click(oneThree, 3);
		Click(two, 2);
		Assert.Same(two.ColorMaterialTwo, two.renderer.sharedMaterial);
		Click(four, 3);
		Engine.Frame();
		Assert.Equal(new[] { 3, 2, 3, 3 }, new[] { puzzle.coul1, puzzle.coul2, puzzle.coul3, puzzle.coul4 });
		Assert.Equal("", Application.loadedLevelName);
		Click(four, 1);
		Engine.Frame();
		Assert.Equal("square4", Application.loadedLevelName);
	}

	[Fact]
	public void J23_clic_col_the_fifth_click_counts_nothing_and_ColorPuzzle_wraps_past_4_to_1()
	{
		ColorPuzzle puzzle = Make<ColorPuzzle>("colo");
		clic_col tile = Tile("tile", 0, 1, 0, 0);
		Engine.Frame();
		// Five clicks stop counter 2 at 4 and put the tile's col back to 0; a sixth click wraps
		// the counter to 1 and shows ColorMaterialOne.
		Click(tile, 5);
		Engine.Frame();
		Assert.Equal(4, puzzle.coul2);
		Assert.Equal(0, tile.col);
		Click(tile, 1);
		Engine.Frame();
		Assert.Equal(1, puzzle.coul2);
		Assert.Same(tile.ColorMaterialOne, tile.renderer.sharedMaterial);
	}

	[Fact]
	public void J17_IslandInteriorController2_wheels_turn_while_the_player_stands_in_their_zones()
	{
		IslandInteriorController2 island = Make<IslandInteriorController2>("player");
		island.gameObject.AddComponent<AudioSource>();
		island.roue = Make<Rotator>("roue").gameObject;
		island.roue2b = Make<Rotator>("roue2b").gameObject;
		island.roue3 = Make<Rotator>("roue3").gameObject;
		GameObject[] wheels = { island.roue, island.roue2b, island.roue3 };
		// One zone per wheel, each sent as OnTriggerStay; after five frames every wheel stands at
		// 15 degrees on x.
		Collider[] zones = { Body("z1", "cil3"), Body("z2", "nono"), Body("z3", "boum") };
		Engine.Frame();
		foreach (Collider z in zones) island.SendMessage("OnTriggerStay", z);
		Engine.Frames(5);
		Assert.All(wheels, w => Assert.Equal(15f, w.transform.eulerAngles.x, 1));
		// After the exits, five more frames keep the angle at 15, so the wheels turn only while
		// the zones are occupied.
		foreach (Collider z in zones) island.SendMessage("OnTriggerExit", z);
		Engine.Frames(5);
		Assert.All(wheels, w => Assert.Equal(15f, w.transform.eulerAngles.x, 1));
	}
}
