/*
 * Drives puit2 through its two roles by sending trigger messages, tapping keys and stepping
 * frames. It then reads back the dialog text, the panel visibility, the door's tag and the loaded
 * level name. Villager builds the talking setup with a text object, a menu and a door, while the
 * choice-screen tests only create the component.
 */
using UnityEngine;
using Xunit;

/// <summary>puit2, one class from two halves: the 001 talk (J10) and the 002 choice screen (J8).</summary>
public class Puit2Tests : GameTest
{
	/// <summary>
	/// Wires the dialog text, menu and trigger target that the talk tests read back, and hands out
	/// the door so its tag and collider can be checked.
	/// </summary>
	static puit2 Villager(out GUIText line, out GameObject door)
	{
		puit2 villager = Make<puit2>("villager");
		villager.DialogText = new GameObject("text");
		line = villager.DialogText.AddComponent<GUIText>();
		villager.menu = new GameObject("menu");
		door = new GameObject("door");
		villager.TriggerObject = door;
		return villager;
	}

	[Fact]
	public void J10_puit2_talk_advances_on_space_retags_the_door_which_loads_campagne55()
	{
		puit2 villager = Villager(out GUIText line, out GameObject door);
		Collider hero = Body("hero", "k1");
		villager.SendMessage("OnTriggerStay", hero);
		Assert.Equal("HI!  Press SPACE", line.text);
		Assert.True(villager.menu.active);
		// Here two tap-and-stay rounds after the greeting reach the hiding line and set the door's
		// tag to cil2.
		Tap("space");
		villager.SendMessage("OnTriggerStay", hero);
		Tap("space");
		villager.SendMessage("OnTriggerStay", hero);
		Assert.Equal("Chuttt... Nobody know that I am here!", line.text);
		Assert.Equal("cil2", door.tag);
		// Entering a collider on the retagged door loads campagne55 one frame later.
		villager.SendMessage("OnTriggerEnter", door.AddComponent<Collider>());
		Engine.Frame();
		Assert.Equal("campagne55", Application.loadedLevelName);
	}

	[Fact]
	public void J10_puit2_leaving_hides_the_panels_keeps_the_step_and_step_8_starts_over()
	{
		puit2 villager = Villager(out GUIText line, out GameObject door);
		Collider hero = Body("hero", "k1");
		// conv is set directly to jump into the talk; the step survives OnTriggerExit, so the next
		// stay shows the same line again.
		villager.conv = 3;
		villager.SendMessage("OnTriggerStay", hero);
		villager.SendMessage("OnTriggerExit", hero);
		Assert.False(villager.DialogText.active);
		Assert.False(villager.menu.active);
		villager.SendMessage("OnTriggerStay", hero);
		Assert.Equal("There is a monster in the bottom of the well.", line.text);
		// With conv at 7, one more space and stay returns conv to 0 and hides the dialog instead
		// of showing another line.
		villager.conv = 7;
		Tap("space");
		villager.SendMessage("OnTriggerStay", hero);
		Assert.Equal(0, villager.conv);
		Assert.False(villager.DialogText.active);
		// A collider other than the door loads no level.
		villager.SendMessage("OnTriggerEnter", Body("stranger", "k1"));
		Engine.Frame();
		Assert.Equal("", Application.loadedLevelName);
	}

	[Fact]
	public void J8_puit2_fades_in_and_holding_2_loads_p_game_over()
	{
		Make<puit2>("screen").fadeOutTexture = new Texture2D { name = "black" };
		Engine.Frame();
		Assert.Contains("texture black alpha 0.99", GUI.shown);
		Input.SetKey("2", true);
		Engine.Frame();
		Assert.Equal("p-game_over", Application.loadedLevelName);
	}

	[Fact]
	public void J8_puit2_key_1_loads_puit_d_even_with_2_held_and_escape_toggles_the_cursor_lock()
	{
		Make<puit2>("screen");
		Screen.lockCursor = false;
		Tap("escape");
		Assert.True(Screen.lockCursor);
		Tap("escape");
		Assert.False(Screen.lockCursor);
		// Both number keys are held on the same frame, and key 1 decides.
		Input.SetKey("2", true);
		Input.SetKey("1", true);
		Engine.Frame();
		Assert.Equal("puit-d", Application.loadedLevelName);
	}
}
