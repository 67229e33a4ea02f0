/*
 * Checks GeoLevelTrigger: tag mort4 puts the hero back at a fixed spot, and tags a, c and d each
 * load their own level. Each setup first adds the item_poljaune text, an ItemStats object and an
 * AudioSource on the trigger's object.
 */
using UnityEngine;
using Xunit;

public class GeoLevelTests : GameTest
{
	[Fact]
	public void J22_GeoLevelTrigger_mort4_moves_the_hero_back_and_d_loads_geo_fin()
	{
		new GameObject("item_poljaune").AddComponent<GUIText>();
		Make<ItemStats>("item");
		GeoLevelTrigger spot = Make<GeoLevelTrigger>("spot");
		spot.gameObject.AddComponent<AudioSource>();
		spot.hero = new GameObject("hero");
		Tap("2");
		spot.SendMessage("OnTriggerEnter", Body("pit", "mort4"));
		Assert.Equal(new Vector3(14.36378f, 4.5f, 4.33f), spot.hero.transform.position);
		spot.SendMessage("OnTriggerEnter", Body("end", "d"));
		Engine.Frame();
		Assert.Equal("geo_fin", Application.loadedLevelName);
	}

	[Fact]
	public void J22_GeoLevelTrigger_a_loads_geoC_and_c_loads_geod()
	{
		// Both gates share one test with no reset between them, so each pass adds fresh objects
		// and checks its own load.
		foreach (string[] gate in new[] { new[] { "a", "geoC" }, new[] { "c", "geod" } })
		{
			new GameObject("item_poljaune").AddComponent<GUIText>();
			Make<ItemStats>("item");
			GeoLevelTrigger spot = Make<GeoLevelTrigger>("spot");
			spot.gameObject.AddComponent<AudioSource>();
			spot.SendMessage("OnTriggerEnter", Body("gate", gate[0]));
			Engine.Frame();
			Assert.Equal(gate[1], Application.loadedLevelName);
		}
	}
}
