/*
 * Checks that scripts across several levels read and write the counters of the ItemStats on item.
 * Pickups add to the counters, trades and powers spend them, and restart and ItemInitializer cut
 * or clear them. ItemStats itself rewrites the item_poljaune text and applies the energy rule each
 * frame. Item() creates the GUIText object before ItemStats is made, and WithAudio gives each
 * scripted object its AudioSource before the script is added.
 */
using UnityEngine;
using Xunit;

/// <summary>The counters on "item" (ItemStats, once EnergyHud): J14 paper world, J22 geo levels, J16's energy rule.</summary>
public class ItemStatsTests : GameTest
{
	/// <summary>The "item" object with its counters, and the "item_poljaune" text it writes each frame.</summary>
	static ItemStats Item()
	{
		new GameObject("item_poljaune").AddComponent<GUIText>();
		return Make<ItemStats>("item");
	}

	static T WithAudio<T>(string name) where T : Component
	{
		GameObject go = new GameObject(name);
		go.AddComponent<AudioSource>();
		return go.AddComponent<T>();
	}

	[Fact]
	public void J14_paper_counts_a_yellow_rock_as_5_and_an_orange_flower_as_1_on_item()
	{
		ItemStats item = Item();
		paper hero = WithAudio<paper>("hero");
		hero.YellowRochePrefab = new GameObject("rockfx").transform;
		hero.pollen = new GameObject("pollenfx").transform;
		Engine.Frame();
		Collider rock = Body("rock", "rochejaune");
		// The yellow rock adds 5 to rocheyellow and the orange flower adds 1 to pollenred, leaving
		// pollenblue at 0. The rock is destroyed and rockfx is cloned.
		hero.SendMessage("OnTriggerEnter", rock);
		hero.SendMessage("OnTriggerEnter", Body("flower", "fleur_orange"));
		Engine.Frame();
		Assert.Equal(5, item.rocheyellow);
		Assert.Equal(1, item.pollenred);
		Assert.Equal(0, item.pollenblue);
		Assert.True(rock == null);
		Assert.NotNull(GameObject.Find("rockfx(Clone)"));
	}

	[Fact]
	public void J14_paperb_trades_10_yellow_rocks_from_item_for_the_bridge()
	{
		ItemStats item = Item();
		item.rocheyellow = 12;
		paperb hero = WithAudio<paperb>("hero");
		hero.GuiText = new GameObject("text");
		GUIText line = hero.GuiText.AddComponent<GUIText>();
		hero.dialogBox = new GameObject("box");
		hero.pont = new GameObject("bridge") { active = false };
		hero.Friend1 = new GameObject("star");
		Collider star = Body("star zone", "etoile");
		Engine.Frame();
		// Four V taps, each followed by a stay in the etoile zone, step the dialog through to the
		// yes/no prompt.
		for (int i = 0; i < 4; i++)
		{
			Tap("v");
			hero.SendMessage("OnTriggerStay", star);
		}
		Assert.Equal("1-Yes 2-No  ", line.text);
		// With 12 rocks, key 1 spends 10 and leaves 2, shows the bridge and retags the star as
		// etoile1b.
		Input.SetKey("1", true);
		Engine.Frames(2);
		Assert.Equal(2, item.rocheyellow);
		Assert.True(hero.pont.active);
		Assert.Equal("etoile1b", hero.Friend1.tag);
	}

	[Fact]
	public void J22_clic_cube_adds_1_geo_on_click_and_GeoLevelTrigger_spends_it_on_key_2_but_never_below_0()
	{
		ItemStats item = Item();
		clic_cube cube = WithAudio<clic_cube>("cube");
		GeoLevelTrigger spot = WithAudio<GeoLevelTrigger>("spot");
		spot.SpawnPoint = new GameObject("block").transform;
		spot.pier = new AudioClip { name = "pier" };
		Engine.Frame();
		// The click adds 1 to geo and destroys the cube.
		cube.SendMessage("OnMouseUp");
		Engine.Frame();
		Assert.Equal(1, item.geo);
		Assert.True(cube == null);
		Tap("2");
		// The second tap of 2 finds geo at 0, so geo must not go negative and pier must not play a
		// second time.
		Tap("2");
		Assert.Equal(0, item.geo);
		Assert.Single(spot.audio.played, c => c == spot.pier);
	}

	[Fact]
	public void J22_restart_on_level_1_reloads_geoA_and_takes_1_yellow_rock()
	{
		ItemStats item = Item();
		item.rocheyellow = 5;
		Make<restart>("restart");
		Engine.Frame();
		// k reloads geoA and costs one rock, so 5 becomes 4.
		Tap("k");
		Assert.Equal("geoA", Application.loadedLevelName);
		Assert.Equal(4, item.rocheyellow);
	}

	[Fact]
	public void J16_ItemStats_shows_the_cubes_and_refills_energy_below_0_then_loads_dinoA()
	{
		ItemStats item = Item();
		Engine.Frame();
		Assert.Equal("  CUBE : 1", GameObject.Find("item_poljaune").GetComponent<GUIText>().text);
		Assert.Equal("", Application.loadedLevelName);
		// Any energy below 0 is refilled to 5000, and dinoA is loaded in that same frame.
		item.energyy = -1;
		Engine.Frame();
		Assert.Equal(5000, item.energyy);
		Assert.Equal("dinoA", Application.loadedLevelName);
	}

	[Fact]
	public void J14_ItemInitializer_resets_the_counters_by_name_rocheblue_included()
	{
		ItemStats item = Item();
		item.rocheblue = 4;
		item.rocheyellow = 9;
		// Every counter is cleared by name, rocheblue included.
		Make<ItemInitializer>("init");
		Engine.Frame();
		Assert.Equal(0, item.rocheblue);
		Assert.Equal(0, item.rocheyellow);
	}
}
