using UnityEngine;
using Xunit;

public class RiddleTests : GameTest
{
	static void Type(string keys)
	{
		foreach (char c in keys) Tap(c.ToString());
	}

	static KeyboardTextWriter Writer()
	{
		KeyboardTextWriter writer = Make<KeyboardTextWriter>("player");
		writer.TextHolder = new GameObject("riddle");
		writer.TextHolder.AddComponent<GUIText>();
		return writer;
	}

	[Fact]
	public void J12_KeyboardTextWriter_typing_solitude_in_zone_a_loads_dance()
	{
		KeyboardTextWriter writer = Writer();
		writer.SendMessage("OnTriggerStay", Body("desk", "a"));
		Tap("space");
		Type("solitude");
		Assert.Equal("?? = solitude", writer.TextHolder.GetComponent<GUIText>().text);
		Engine.Frame();
		Assert.Equal("dance", Application.loadedLevelName);
	}

	[Fact]
	public void J12_KeyboardTextWriter_types_nothing_outside_the_zone_and_space_or_leaving_clears_it()
	{
		KeyboardTextWriter writer = Writer();
		GUIText screen = writer.TextHolder.GetComponent<GUIText>();
		Collider desk = Body("desk", "a");
		Type("so");
		Assert.Equal("", screen.text);
		writer.SendMessage("OnTriggerStay", desk);
		Type("soh");
		Assert.Equal("so", screen.text);
		Tap("space");
		Assert.Equal("?? = ", screen.text);
		Type("so");
		writer.SendMessage("OnTriggerExit", desk);
		Assert.Equal("?? = ", screen.text);
		Assert.False(writer.TextHolder.active);
		Type("so");
		Assert.Equal("?? = ", screen.text);
	}

	static CodeEntryTerminal Terminal()
	{
		CodeEntryTerminal terminal = Make<CodeEntryTerminal>("player");
		terminal.rep = new GameObject("answer");
		terminal.rep.AddComponent<GUIText>();
		terminal.cam = new GameObject("cam");
		terminal.cam.AddComponent<Camera>();
		return terminal;
	}

	[Fact]
	public void J12_CodeEntryTerminal_13_5_loads_lieu4()
	{
		CodeEntryTerminal terminal = Terminal();
		terminal.SendMessage("OnTriggerStay", Body("desk", "a"));
		Tap("space");
		Type("13.5");
		Engine.Frame();
		Assert.Equal("lieu4", Application.loadedLevelName);
	}

	[Fact]
	public void J12_CodeEntryTerminal_types_only_in_zone_a_moves_widen_the_view_and_zone_b_loads_lieu3()
	{
		CodeEntryTerminal terminal = Terminal();
		GUIText answer = terminal.rep.GetComponent<GUIText>();
		Collider desk = Body("desk", "a");
		Tap("space");
		Type("13");
		Assert.Equal("54/ = ? ", answer.text);
		terminal.SendMessage("OnTriggerStay", desk);
		Type("13.k5");
		Tap("w");
		Tap("left");
		Assert.Equal(62f, terminal.cam.camera.fieldOfView);
		Engine.Frame();
		Assert.Equal("", Application.loadedLevelName);
		terminal.SendMessage("OnTriggerExit", desk);
		Assert.Equal("54/ = ? ", answer.text);
		Assert.False(terminal.rep.active);
		terminal.SendMessage("OnTriggerEnter", Body("door", "b"));
		Engine.Frame();
		Assert.Equal("lieu3", Application.loadedLevelName);
	}
}
