/*
 * Checks the timer and trigger scripts that destroy, hide, show, swap materials or load levels.
 * Each deadline is tested by advancing frames to just before it and then just after it. The frame
 * counts pair with the seconds in the test names at 50 frames per second, so a 1 s timeout is
 * checked at 45 and then 55 frames. Trigger scripts get bodies of different tags, which proves
 * that only the named tag acts.
 */
using UnityEngine;
using Xunit;

public class LifetimeTests : GameTest
{
	[Fact]
	public void J27_TimedObjectDestructor_goes_after_its_timeout_and_can_leave_its_children()
	{
		// keep sets detachChildren and all does not. Both use their default timeout, which falls
		// between 48 and 51 frames.
		TimedObjectDestructor keep = Make<TimedObjectDestructor>("keep");
		keep.detachChildren = true;
		var child = new GameObject("child");
		child.transform.parent = keep.transform;
		TimedObjectDestructor all = Make<TimedObjectDestructor>("all");
		var lost = new GameObject("lost");
		lost.transform.parent = all.transform;
		Engine.Frames(48);
		Assert.True(keep != null && all != null);
		Engine.Frames(3);
		Assert.True(keep == null && all == null);
		Assert.True(child != null);
		// The detached child outlives keep with no parent, while the child of all is destroyed
		// along with it.
		Assert.Null(child.transform.parent);
		Assert.True(lost == null);
	}

	[Fact]
	public void J27_timed_scripts_destroy_at_5_s_arm_at_2_s_go_kinematic_at_1_s_and_show_at_23_s()
	{
		TimedSelfDestruct five = Make<TimedSelfDestruct>("five");
		destoyy two = Make<destoyy>("two");
		DelayedKinematic box = Make<DelayedKinematic>("box");
		Rigidbody body = box.gameObject.AddComponent<Rigidbody>();
		DelayedActivator later = Make<DelayedActivator>("later");
		later.aa = new GameObject("sign");
		later.aa.active = false;
		// All four scripts share one clock. The body turns kinematic between 45 and 55 frames, two
		// goes between 95 and 105, five goes between 245 and 255, and the sign shows between 1145
		// and 1155.
		Engine.Frames(45);
		Assert.False(body.isKinematic);
		Engine.Frames(10);
		Assert.True(body.isKinematic);
		Engine.Frames(40);
		Assert.True(two != null);
		Engine.Frames(10);
		Assert.True(two == null);
		Engine.Frames(140);
		Assert.True(five != null);
		Engine.Frames(10);
		Assert.True(five == null);
		Engine.Frames(890);
		Assert.False(later.aa.active);
		Engine.Frames(10);
		Assert.True(later.aa.active);
	}

	[Fact]
	public void J27_trigger_and_key_switches_hide_show_swap_and_destroy()
	{
		KeyDestroyer keys = Make<KeyDestroyer>("keys");
		keys.TargetObject = new GameObject("wall");
		// The w tap destroys the target without any extra frame.
		Tap("w");
		Assert.True(keys.TargetObject == null);

		metro_p metro = Make<metro_p>("metro");
		metro.Platform = new GameObject("platform");
		// Tag a hides the platform and tag b shows it again.
		metro.SendMessage("OnTriggerEnter", Body("za", "a"));
		Assert.False(metro.Platform.active);
		metro.SendMessage("OnTriggerEnter", Body("zb", "b"));
		Assert.True(metro.Platform.active);

		cochoncolloder pen = Make<cochoncolloder>("pen");
		pen.NormalPig = new GameObject("pig");
		pen.moisale = new GameObject("dirty");
		pen.moisale.SetActive(false);
		// A cochon body hides NormalPig and shows moisale.
		pen.SendMessage("OnTriggerEnter", Body("pig", "cochon"));
		Assert.False(pen.NormalPig.active);
		Assert.True(pen.moisale.active);

		touche_color tile = Make<touche_color>("tile");
		tile.gameObject.AddComponent<Renderer>();
		tile.SecondMaterial = new Material();
		tile.MaterialIndex = 2;
		// A ball does not change the material. Only a Player body puts SecondMaterial on the
		// renderer.
		tile.SendMessage("OnTriggerEnter", Body("ball", "ball"));
		Assert.NotSame(tile.SecondMaterial, tile.renderer.sharedMaterial);
		tile.SendMessage("OnTriggerEnter", Body("hero", "Player"));
		Assert.Same(tile.SecondMaterial, tile.renderer.sharedMaterial);

		dest self = Make<dest>("self");
		// Tag b leaves dest in place, while tag a destroys it, which is seen after a frame.
		self.SendMessage("OnTriggerEnter", Body("b", "b"));
		Engine.Frame();
		Assert.True(self != null);
		self.SendMessage("OnTriggerEnter", Body("a", "a"));
		Engine.Frame();
		Assert.True(self == null);
	}

	[Fact]
	public void J27_explos_plays_its_sound_spawns_four_effects_and_is_gone_6_s_later()
	{
		explos mine = Make<explos>("mine");
		mine.gameObject.AddComponent<AudioSource>();
		mine.explo = new AudioClip { name = "boom" };
		mine.transform.position = new Vector3(3, 0, 0);
		// All four effect fields share one fx-tagged object, so the original plus its four clones
		// make five fx objects.
		mine.bang = mine.bang2 = mine.bang3 = mine.bang4 = new GameObject("fire") { tag = "fx" }.transform;
		// A b body does nothing, and only tag a plays boom.
		mine.SendMessage("OnTriggerEnter", Body("car", "b"));
		Assert.Empty(mine.audio.played);
		mine.SendMessage("OnTriggerEnter", Body("car", "a"));
		Assert.Equal("boom", mine.audio.played[0].name);
		GameObject[] fx = GameObject.FindGameObjectsWithTag("fx");
		Assert.Equal(5, fx.Length);
		// fx[4] is read as one of the clones and is expected at the mine's x of 3.
		Assert.Equal(3f, fx[4].transform.position.x);
		// The mine goes between 295 and 305 frames, the 6 s of the name.
		Engine.Frames(295);
		Assert.True(mine != null);
		Engine.Frames(10);
		Assert.True(mine == null);
	}

	[Fact]
	public void J27_clignote_w_hides_the_rocket_until_released_and_its_tags_load_or_show()
	{
		clignote worm = Make<clignote>("worm");
		worm.RocketObject = new GameObject("rocket");
		var flame = new GameObject("flame");
		flame.transform.parent = worm.RocketObject.transform;
		worm.RewardObject = new GameObject("reward");
		worm.RewardObject.active = false;
		// Holding w for two frames keeps both the rocket and its child flame self-inactive.
		// Releasing w shows both again.
		Input.SetKey("w", true);
		Engine.Frame();
		Assert.False(worm.RocketObject.activeSelf);
		Assert.False(flame.activeSelf);
		Engine.Frame();
		Assert.False(worm.RocketObject.activeSelf);
		Input.SetKey("w", false);
		Engine.Frame();
		Assert.True(flame.activeSelf && worm.RocketObject.activeSelf);
		// Tag b shows RewardObject without loading a level, and tag k1 loads chenille5 after a
		// frame.
		worm.SendMessage("OnTriggerEnter", Body("gift", "b"));
		Assert.True(worm.RewardObject.active);
		Assert.Equal("", Application.loadedLevelName);
		worm.SendMessage("OnTriggerEnter", Body("exit", "k1"));
		Engine.Frame();
		Assert.Equal("chenille5", Application.loadedLevelName);
	}

	[Fact]
	public void J27_bebite_four_space_releases_load_mush27_and_bebite2_keeps_the_third_material()
	{
		Renderer shown = Make<Renderer>("shown");
		bebite one = Make<bebite>("one");
		bebite2 two = Make<bebite2>("two");
		// one and two share the renderer and all three materials, so sharedMaterial shows
		// whichever script wrote to it last.
		one.TargetRenderer = two.CycledObject = shown.gameObject;
		one.FirstMaterial = two.FirstMaterial = new Material();
		one.SecondMaterial = two.SecondMaterial = new Material();
		one.ThirdMaterial = two.ThirdMaterial = new Material();
		// The first tap shows FirstMaterial and the third shows ThirdMaterial.
		Tap("space");
		Assert.Same(one.FirstMaterial, shown.sharedMaterial);
		Tap("space");
		Tap("space");
		Assert.Same(one.ThirdMaterial, shown.sharedMaterial);
		Assert.Equal("", Application.loadedLevelName);
		// Holding space for five frames loads nothing. The release that follows is the fourth, as
		// PressCount confirms, and it loads mush27.
		Input.SetKey("space", true);
		Engine.Frames(5);
		Assert.Equal("", Application.loadedLevelName);
		Input.SetKey("space", false);
		Engine.Frame();
		Assert.Equal(4, two.PressCount);
		Assert.Equal("mush27", Application.loadedLevelName);
	}

	[Fact]
	public void J27_rainscript_bursts_the_particles_above_its_energy_and_keeps_the_rest_in_order()
	{
		rainscript rain = Make<rainscript>("rain");
		ParticleEmitter emitter = rain.gameObject.AddComponent<ParticleEmitter>();
		rain.explosionObject = new GameObject("splash") { tag = "fx" }.transform;
		// Of energies 5, 12 and 10, only the 12 particle bursts. It leaves the array and a splash
		// appears at its x of 2, while the 5 and 10 particles stay in order at x 1 and 3.
		emitter.particles = new[]
		{
			new Particle { energy = 5, position = new Vector3(1, 0, 0) },
			new Particle { energy = 12, position = new Vector3(2, 0, 0) },
			new Particle { energy = 10, position = new Vector3(3, 0, 0) },
		};
		Engine.Frame();
		Assert.Equal(new[] { 1f, 3f }, System.Array.ConvertAll(emitter.particles, p => p.position.x));
		GameObject[] fx = GameObject.FindGameObjectsWithTag("fx");
		Assert.Equal(2, fx.Length);
		Assert.Equal(2f, fx[1].transform.position.x);
	}

	[Fact]
	public void J29_dont2_and_dontt_outlive_a_level_load_and_dont2_goes_once_feary_is_set()
	{
		dont2 music = Make<dont2>("music");
		dontt theme = Make<dontt>("theme");
		var scenery = new GameObject("scenery");
		// Loading jardinA destroys scenery but neither dont2 nor dontt. Setting feary then removes
		// dont2 on the next frame, while dontt stays.
		Application.LoadLevel("jardinA");
		Engine.Frame();
		Assert.Equal("jardinA", Application.loadedLevelName);
		Assert.True(scenery == null);
		Assert.True(music != null && theme != null);
		music.feary = true;
		Engine.Frame();
		Assert.True(music == null);
		Assert.True(theme != null);
	}
}
