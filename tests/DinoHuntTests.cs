using UnityEngine;
using Xunit;

public class DinoHuntTests : GameTest
{
	[Fact]
	public void J16_conta_entering_mort2_costs_a_point_sends_it_and_reloads_dinoA()
	{
		KongAPI.scoreSubmitPending = false;
		conta hero = Make<conta>("hero", "Player");
		hero.toad = 12;
		hero.SendMessage("OnTriggerEnter", Body("pit", "mort2"));
		Assert.Equal(11, KongAPI.toad);
		Assert.True(KongAPI.scoreSubmitPending);
		Engine.Frame();
		Assert.Equal("dinoA", Application.loadedLevelName);
	}

	[Fact]
	public void J16_conta_leaving_k1_costs_a_point_too_but_entering_it_costs_nothing()
	{
		conta hero = Make<conta>("hero", "Player");
		hero.toad = 5;
		Collider zone = Body("zone", "k1");
		hero.SendMessage("OnTriggerEnter", zone);
		Engine.Frame();
		Assert.Equal(5, hero.toad);
		hero.SendMessage("OnTriggerExit", zone);
		Assert.Equal(4, KongAPI.toad);
		Engine.Frame();
		Assert.Equal("dinoA", Application.loadedLevelName);
	}
}
