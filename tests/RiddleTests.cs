/*
 * Exercises the typed-answer puzzles and the star keypad. KeyboardTextWriter and CodeEntryTerminal
 * take letters only while the player stays in their zone, IslandBookPuzzle chains a page, a quill
 * and a typed word, and hero_rob reads stars walked on in order. Type taps each character of a
 * string as its own key, and the builders attach the GUIText, camera, page and keypad objects each
 * component writes to. Results come from GUIText contents, object visibility, tags, KongAPI's
 * static counters and the loaded level.
 */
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
		// Space starts the answer with its "?? = " prefix; the full word shows on screen and loads
		// dance on the next frame.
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
		// Letters typed before entering the zone show nothing; inside it, typing "soh" shows only
		// "so".
		Type("so");
		Assert.Equal("", screen.text);
		writer.SendMessage("OnTriggerStay", desk);
		Type("soh");
		Assert.Equal("so", screen.text);
		Tap("space");
		Assert.Equal("?? = ", screen.text);
		Type("so");
		// Leaving keeps the text and hides the holder, and letters typed afterwards are not added.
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
		// Space comes before the code, and the full dotted code loads lieu4 on the next frame.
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
		// Outside the zone, space and digits leave the answer at "54/ = ? ".
		Tap("space");
		Type("13");
		Assert.Equal("54/ = ? ", answer.text);
		terminal.SendMessage("OnTriggerStay", desk);
		// The stray k keeps the code from loading a level; w and then left widen the camera's
		// field of view to 62.
		Type("13.k5");
		Tap("w");
		Tap("left");
		Assert.Equal(62f, terminal.cam.camera.fieldOfView);
		Engine.Frame();
		Assert.Equal("", Application.loadedLevelName);
		terminal.SendMessage("OnTriggerExit", desk);
		Assert.Equal("54/ = ? ", answer.text);
		Assert.False(terminal.rep.active);
		// Entering zone b loads lieu3 without any typing.
		terminal.SendMessage("OnTriggerEnter", Body("door", "b"));
		Engine.Frame();
		Assert.Equal("lieu3", Application.loadedLevelName);
	}

	[Fact]
	public void J12_IslandBookPuzzle_the_page_the_quill_then_queen_opens_the_book()
	{
		KongAPI.scoreSubmitPending = false;
		IslandBookPuzzle puzzle = Book(out Collider book, out Collider quill);
		puzzle.SendMessage("OnTriggerEnter", book);
		Assert.True(puzzle.page.active);
		// Taking the quill after the page is shown destroys the quill, retags the book to c, sets
		// KongAPI.toad to 2 and marks a score submit as pending.
		TakeQuill(puzzle, quill);
		Assert.True(puzzle.plume == null);
		Assert.Equal("c", book.tag);
		Assert.Equal(2, KongAPI.toad);
		Assert.True(KongAPI.scoreSubmitPending);
		// Typing queen at the c-tagged book retags it to d and hides the text; the next entry
		// shows magic and brings toad to 5.
		puzzle.SendMessage("OnTriggerEnter", book);
		Tap("space");
		Type("queen");
		Engine.Frame();
		Assert.Equal("d", book.tag);
		Assert.False(puzzle.TextDisplay.active);
		puzzle.SendMessage("OnTriggerEnter", book);
		Assert.True(puzzle.magic.active);
		Assert.Equal(5, KongAPI.toad);
	}

	[Fact]
	public void J12_IslandBookPuzzle_keeps_the_quill_until_the_page_is_read_and_leaving_the_book_stops_typing()
	{
		IslandBookPuzzle puzzle = Book(out Collider book, out Collider quill);
		TakeQuill(puzzle, quill);
		// Without the page shown first, the quill stays and the book keeps tag b.
		Assert.True(puzzle.plume != null);
		Assert.Equal("b", book.tag);
		Collider riddle = Body("riddle", "c");
		puzzle.SendMessage("OnTriggerEnter", riddle);
		Tap("space");
		Type("qu");
		// Leaving the riddle zone ends typing: ecrire goes false and "een" is not added.
		puzzle.SendMessage("OnTriggerExit", riddle);
		Type("een");
		Assert.Equal("?? = qu", puzzle.TextDisplay.GetComponent<GUIText>().text);
		Assert.False(puzzle.ecrire);
	}

	static void TakeQuill(IslandBookPuzzle puzzle, Collider quill)
	{
		// e is held for one frame and released on the next before the stay on the quill, and one
		// more frame runs after the stay.
		Input.SetKey("e", true);
		Engine.Frame();
		Input.SetKey("e", false);
		Engine.Frame();
		puzzle.SendMessage("OnTriggerStay", quill);
		Engine.Frame();
	}

	static IslandBookPuzzle Book(out Collider book, out Collider quill)
	{
		IslandBookPuzzle puzzle = Make<IslandBookPuzzle>("player");
		book = Body("book", "b");
		quill = Body("quill", "a");
		puzzle.livre = book.gameObject;
		puzzle.plume = quill.gameObject;
		puzzle.page = new GameObject("page");
		puzzle.parle = new GameObject("parle");
		puzzle.parle2 = new GameObject("parle2");
		puzzle.page3 = new GameObject("page3");
		puzzle.magic = new GameObject("magic");
		puzzle.TextDisplay = new GameObject("riddle");
		puzzle.TextDisplay.AddComponent<GUIText>();
		return puzzle;
	}

	static hero_rob Keypad()
	{
		hero_rob hero = Make<hero_rob>("hero");
		hero.gameObject.AddComponent<AudioSource>();
		hero.door = new GameObject("door");
		hero.calll = new GameObject("call");
		hero.porte = new AudioClip { name = "porte" };
		var keys = new GameObject[10];
		// Each of the ten keys gets a Renderer and a sprite_compo, whose rowNumber the tests read;
		// one frame runs before the hero is returned.
		for (int i = 0; i < 10; i++)
		{
			keys[i] = new GameObject("key" + i);
			keys[i].AddComponent<Renderer>();
			keys[i].AddComponent<sprite_compo>();
		}
		hero.keyButton0 = keys[0]; hero.keyButton1 = keys[1]; hero.keyButton2 = keys[2]; hero.keyButton3 = keys[3];
		hero.keyButton4 = keys[4]; hero.keyButton5 = keys[5]; hero.keyButton6 = keys[6]; hero.keyButton7 = keys[7];
		hero.keyButton8 = keys[8]; hero.keyButton9 = keys[9];
		Engine.Frame();
		return hero;
	}

	static void Walk(hero_rob hero, params string[] stars)
	{
		// Stars go in as OnTriggerEnter messages in the given order, then one frame runs.
		foreach (string star in stars) hero.SendMessage("OnTriggerEnter", Body("star", star));
		Engine.Frame();
	}

	[Fact]
	public void J12_hero_rob_walking_on_7_6_6_5_opens_the_door_once()
	{
		hero_rob hero = Keypad();
		// 7, 6, 6, 5 hides door and calll and sets key 7's row to 1; the porte clip plays exactly
		// once on the following frame.
		Walk(hero, "etoile7", "etoile6", "etoile6", "etoile5");
		Assert.Equal(1, hero.keyButton7.GetComponent<sprite_compo>().rowNumber);
		Assert.False(hero.door.active);
		Assert.False(hero.calll.active);
		Engine.Frame();
		Assert.Equal("porte", Assert.Single(hero.audio.played).name);
	}

	[Fact]
	public void J12_hero_rob_stays_shut_on_a_wrong_order_ignores_a_fifth_star_and_cil_resets_the_keypad()
	{
		hero_rob hero = Keypad();
		// A wrong order keeps the door shown, and the fifth star leaves code4 at 5. cil resets key
		// 7's row to 0 and code1 to 9, after which the right order opens the door.
		Walk(hero, "etoile6", "etoile7", "etoile6", "etoile5", "etoile10");
		Assert.True(hero.door.active);
		Assert.Equal(5, hero.code4);
		Walk(hero, "cil");
		Assert.Equal(0, hero.keyButton7.GetComponent<sprite_compo>().rowNumber);
		Assert.Equal(9, hero.code1);
		Walk(hero, "etoile7", "etoile6", "etoile6", "etoile5");
		Assert.False(hero.door.active);
	}
}
