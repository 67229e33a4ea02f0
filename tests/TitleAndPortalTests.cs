/*
 * Tests drive the title, intro-link and portal components through the test engine, checking the
 * JavaScript requests sent to the page, the level that gets loaded and the static sign-in fields.
 * Each test builds its component with Make and advances time with Engine frames.
 */
using UnityEngine;
using Xunit;

public class TitleAndPortalTests : GameTest
{
	[Fact]
	public void J1_entrer_asks_the_page_to_start_the_api_and_K_loads_405()
	{
		Make<entrer>("MyUnityObject");
		Engine.Frame();
		Assert.Contains("Press K", GUI.shown);
		Assert.Contains("initAPI('MyUnityObject', 'OnKongregateAPILoaded')", Application.pageRequests[0]);
		Input.SetKey(KeyCode.K, true);
		Engine.Frame();
		Assert.Equal("405", Application.loadedLevelName);
	}

	[Fact]
	public void J1_clic1_opens_the_game_page_on_click_and_loads_the_intro_after_4_s()
	{
		clic1 title = Make<clic1>("title");
		title.SendMessage("OnMouseUp");
		Assert.StartsWith("window.open(", Application.pageRequests[0]);
		// The 190 frames come before the 4 s delay and the 20 more go past it, so the intro load
		// is checked on both sides.
		Engine.Frames(190);
		Assert.Equal("", Application.loadedLevelName);
		Engine.Frames(20);
		Assert.Equal("intro2", Application.loadedLevelName);
	}

	[Fact]
	public void J2_KongAPI_takes_the_sign_in_and_sends_a_flagged_score_once()
	{
		// KongAPI fields are static, so the flag is reset before each test builds its own portal.
		KongAPI.isConnected = false;
		KongAPI portal = Make<KongAPI>("KongAPI");
		Assert.Contains("initAPI('KongAPI', 'OnKongregateAPILoaded')", Application.pageRequests[0]);
		// The payload splits on '|' into user id, username and auth token.
		portal.SendMessage("OnKongregateAPILoaded", "7|ann|tok");
		Assert.Equal(7, KongAPI.userId);
		Assert.Equal("ann", KongAPI.username);
		Assert.Equal("tok", KongAPI.gameAuthToken);
		KongAPI.toad = 42;
		KongAPI.scoreSubmitPending = true;
		// Running several frames with the pending flag set shows the score is submitted once, not
		// once per frame.
		Engine.Frames(3);
		Assert.Single(Application.pageRequests, r => r == "kongregate.stats.submit('HighScore',42)");
	}

	[Fact]
	public void J2_KongAPI_keeps_itself_through_a_level_load_and_a_bad_callback_throws()
	{
		KongAPI.isConnected = false;
		KongAPI portal = Make<KongAPI>("KongAPI");
		Application.LoadLevel("405");
		Engine.Frame();
		Assert.True(portal != null);
		// A payload with only two fields has no token, and the callback must throw.
		Assert.ThrowsAny<System.Exception>(() => portal.SendMessage("OnKongregateAPILoaded", "x|ann"));
	}
}
